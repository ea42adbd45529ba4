/*
 * Client-side caches for the player's school members and syndicate members, plus plain holders for
 * syndicate attributes and member details. SchoolMemberData turns server member records into
 * SchoolMember entries keyed by id, records each look face by name through LookFaceData, and
 * broadcasts a message on every add or status change. SynMemberData keys members by name and keeps
 * online members toward the front. Its Continue methods request further pages of NumbersPerPage
 * members until two pages, or the whole syndicate population read from GameManager's
 * syndicateData, have arrived. GetDataCount returns -1 to tell a list that was never created from
 * an empty one.
 */
using UnityEngine;
using GameLogic.GameMain;
using System.Collections.Generic;
using Network.StructMsg;


namespace GameLogic.LogicObj
{
    public class SchoolMemberData
    {
        private List<SchoolMember> memberList;

        public List<SchoolMember> MemberList
        {
            get
            {
                return memberList;
            }
        }

        /// <summary>
        /// Puts members with ucStatus above 0 before the rest and treats every other pair as equal.
        /// List.Sort is not stable, so order within each group may change.
        /// </summary>
        private void SortListByOnlineFlag()
        {
            if (memberList != null)
            {
                memberList.Sort((left, right) =>
                {
                    int ret = 0;
                    if (left.ucStatus > 0 && right.ucStatus <= 0)
                    {
                        ret = -1;
                    }
                    else if (left.ucStatus <= 0 && right.ucStatus > 0)
                    {
                        ret = 1;
                    }
                    return ret;
                });
            }
        }

        /// <summary>
        /// Builds a SchoolMember with type 0 and isPhone 1 or 0 from bBox. A repeated id is not
        /// added again, but its look face is still recorded and the add message is still broadcast,
        /// carrying the new object rather than the stored one.
        /// </summary>
        public void AddData(Network.StructMsg.MsgSchoolMember.ST_MEMBERINFO mInfo)
        {
            SchoolMember data = new SchoolMember();
            data.id = mInfo.idMember;
            data.dwLookFace = mInfo.dwLookFace;
            data.ucStatus = mInfo.ucStatus;
            data.ucLevel = mInfo.ucLevel;
            data.szName = mInfo.szName;
            data.type = 0;
            data.isPhone = mInfo.bBox?1u:0;

            LookFaceData.SetValueByName(data.szName, data.dwLookFace);

            if (memberList == null)
                memberList = new List<SchoolMember>();

            if (!memberList.Exists(item => item.id == data.id))
                memberList.Add(data);

            MessageHelper.Broadcast(MessageName.AddSchoolMemberToList, data);
        }

        /// <summary>
        /// Refreshes status, look face and phone flag on the member found by id, then broadcasts
        /// the change. An unknown id, or no list yet, goes through AddData and its add message
        /// instead. Level and name are not refreshed for existing members.
        /// </summary>
        public void UpdateOnlineFlag(Network.StructMsg.MsgSchoolMember.ST_MEMBERINFO mInfo)
        {
            if (mInfo == null)
                return;

            if (memberList != null)
            {
                SchoolMember member = memberList.Find(item => item.id == mInfo.idMember);

                if (member != null)
                {
                    member.ucStatus = mInfo.ucStatus;
                    member.dwLookFace = mInfo.dwLookFace;
                    member.isPhone = mInfo.bBox ? 1u : 0;
                    LookFaceData.SetValueByName(member.szName, member.dwLookFace);

                    MessageHelper.Broadcast(MessageName.ChangeSchoolMemberOnlineState, member);
                }
                else
                {
                    AddData(mInfo);
                }
            }
            else
            {
                AddData(mInfo);
            }
        }

        /// <summary>
        /// Returns -1, not 0, before any member has been added. GetFriendByIndex relies on this to
        /// return null for index 0 in that case.
        /// </summary>
        public int GetDataCount()
        {
            int count = -1;

            if (memberList != null)
            {
                count = memberList.Count;
            }

            return count;
        }

        /// <summary>
        /// Returns null when index is at or past the count, including when no list exists.
        /// </summary>
        public SchoolMember GetFriendByIndex(int index)
        {
            SchoolMember member = null;
            if (index < GetDataCount())
            {
                member = memberList[index];
            }

            return member;
        }

        /// <summary>
        /// Keeps the list object, so later adds reuse it; SynMemberData.Reset drops its list
        /// instead.
        /// </summary>
        public void Reset()
        {
            if (memberList != null)
            {
                memberList.Clear();
            }
        }
    }

    /// <summary>
    /// Of these fields, SchoolMemberData fills only ucLevel and ucStatus, plus id, dwLookFace,
    /// szName, type and isPhone.
    /// </summary>
    public class SchoolMember : SocialDataBase
    {
        public string szMate;
        public byte ucProfession;
        public byte ucBetrayalDays;
        public byte ucLevel;
        public ushort usPkValue;
        public ushort usRank;
        public byte ucNobilityRank;
        public byte ucRelation;
        public byte ucStatus;
        public byte ucMemberTitle;//0--普通成员   1--精英成员
        public uint dwSynID_Rank;
        public ushort usStatus;// 1--在线不挑战  2---在线试图挑战被屏蔽（战斗无法进行）3---离线  4---被挑战中（战斗进行中）5--挑战失败，可重新挑战
        public ushort usBattleLev;// 战斗力 
        public int nJoinDate;
        public ushort usChallengePos; //挑战PK排名
    }

    public class SyndicateData
    {
        public SyndicateAttrInfo synAttrInfo;
        public string announceMsg;

        /// <summary>
        /// Drops the attribute block entirely. SynMemberData's paging methods read
        /// synAttrInfo.dwSyndicatePopulation, so they depend on it being set again.
        /// </summary>
        public void Reset()
        {
            synAttrInfo = null;
            announceMsg = string.Empty;
        }
    }

    public class SyndicateAttrInfo
    {
        public uint idSyndicate;//帮会ID
        public int nProffer;
        public long n64SyndicateFund;//玄天真气

        public uint dwGodFieldCrystal;//帮会灵脉

        public uint dwSynEmoney;
        public uint dwSyndicatePopulation;
        public uint dwSyndicateFamer;
        public ushort usMantle;
        public ushort usRank;
        public byte ucSynRank;
        public byte ucLevel;
        public byte ucMemberTitle;
        public byte ucMemorialLev;
        public uint dwEarth;//土
        public uint dwFire;//火
        public uint dwWater;//水
        public uint dwWind;//风
        public uint dwExpSpar;//经验晶石
        public uint ucReqSynEudType;//神兽类型
        public byte ucSynEudExist;//是否生成神兽，应该是判断是否上缴了对应的神兽
        public string szLeader;
        public uint idOriginalSyn;//原始联盟
        public int nDesignation;
        public ulong u64SacredTitleMask;//从8开始为名为白龙等名字
        public uint idAltarEudCnnMonsterType;//侦灵王之主
        public ushort usAltarUnlockMask;
        public byte ucAltarLev;//封魔台
        public bool isDataReceived;
    }

    public class SyndicateInfo
    {
        public uint idSyn;
        public uint idFealty;
        public long n64SyndicateFund;
        public uint dwSynEmony;
        public uint dwSyndicatePopulation;
        public byte ucRank;
        public byte ucSaint;
        public byte ucMemberTitle;
        public uint dwGodFieldCrystal;
        public ushort usAltarUnlockMask;
        public byte ucAltarLev;
        public string szName;
        public string szLeader;
    }

    public class SynMemberData
    {
        public int receivedNumber;
        /// <summary>
        /// Page size used both to pick the next page index and to count whole pages held.
        /// </summary>
        public const int NumbersPerPage = 4 ;
        public SynMemberData()
        {
            ListSynMember = null;
            IsAllDataReceived = false;
            IsFirst2PagesDataReceived = false;
        }

        public List<SynMember> ListSynMember
        {
            get;
            private set;
        }

        public bool IsAllDataReceived
        {
            get;
            private set;
        }

        public bool IsFirst2PagesDataReceived
        {
            get;
            private set;
        }

        private void SortListByOnlineFlag()
        {
            if (ListSynMember != null)
            {
                // Online members come before offline ones.
                ListSynMember.Sort((left, right) =>
                {
                    int ret = 0;
                    if (left.nOnline > 0 && right.nOnline <= 0)
                    {
                        ret = -1;
                    }
                    else if (left.nOnline <= 0 && right.nOnline > 0)
                    {
                        ret = 1;
                    }
                    return ret;
                });
            }
        }

        /// <summary>
        /// Requests another page while fewer than two full pages are held and the list is below the
        /// syndicate population; otherwise marks the first two pages received. The page index is
        /// Count / 4, rounded down. Example: 5 members of a population of 20 gives 5 / 4 = 1, below
        /// 2, so page 1 is requested; at 8 members, 8 / 4 = 2 and the flag is set. ListSynMember
        /// and synAttrInfo must both be non-null.
        /// </summary>
        public void ContinueSendQuestIf2PagesDataReceiveNotFinished()
        {
            if ((ListSynMember.Count / NumbersPerPage < 2) && (ListSynMember.Count < Singleton<GameManager>.Instance.syndicateData.synAttrInfo.dwSyndicatePopulation))
            {
                SendSynMemberListRequest(ListSynMember.Count / NumbersPerPage);
            }
            else
            {
                IsFirst2PagesDataReceived = true;
            }
        }
        /// <summary>
        /// Same paging without the two-page limit, stopping once the count reaches the population.
        /// A partly received page is requested again by its index, and UpdateSynList absorbs the
        /// repeats because it matches members by name.
        /// </summary>
        public void ContinueSendQuestIfNotFinished()
        {
            if (ListSynMember.Count < Singleton<GameManager>.Instance.syndicateData.synAttrInfo.dwSyndicatePopulation)
            {
                SendSynMemberListRequest(ListSynMember.Count / NumbersPerPage);
            }
            else
            {
                IsAllDataReceived = true;
            }
        }

        public void SendSynMemberListRequest(int page)
        {
            MsgName.SendSynMemberListRequest(page);
        }

        /// <summary>
        /// Adds or replaces a member matched by name. Online members go to the front and offline
        /// ones to the end, so the list stays online-first without sorting. A replacement inherits
        /// the old entry's memberInfo. receivedNumber counts every call, replacements included, so
        /// it can exceed the list length.
        /// </summary>
        public void UpdateSynList(SynMember pdata)
        {
            if (ListSynMember == null)
                ListSynMember = new List<SynMember>();

            SynMember member = ListSynMember.Find(item => item.szName.Equals(pdata.szName));
            if (member == null)
            {
                if (pdata.nOnline > 0)
                {
                    ListSynMember.Insert(0, pdata);
                }
                else
                {
                    ListSynMember.Add(pdata);
                }
            }
            else
            {
                pdata.memberInfo = member.memberInfo; 
                ListSynMember.Remove(member);

                if (pdata.nOnline > 0)
                {
                    ListSynMember.Insert(0, pdata);
                }
                else
                {
                    ListSynMember.Add(pdata);
                }
            }
            receivedNumber++;
        }

        public int GetDataCount()
        {
            int count = -1;

            if (ListSynMember != null)
            {
                count = ListSynMember.Count;
            }

            return count;
        }

        public SynMember GetFriendByIndex(int index)
        {
            SynMember member = null;
            if (index < GetDataCount())
            {
                member = ListSynMember[index];
            }

            return member;
        }

        /// <summary>
        /// Clears and drops the list and resets IsAllDataReceived and receivedNumber.
        /// IsFirst2PagesDataReceived keeps its value.
        /// </summary>
        public void Reset()
        {
            if (ListSynMember != null)
            {
                ListSynMember.Clear();
                ListSynMember = null;
            }

            IsAllDataReceived = false;
            receivedNumber = 0;
        }
        /// <summary>
        /// Attaches detail info to the member with the same name and requires the list to exist.
        /// The update message is broadcast even when no member matched, with null as its payload.
        /// </summary>
        public void SetSynMemberInfoTo(SynMemberInfo info)
        {
            SynMember member = ListSynMember.Find(item => item.szName.Equals(info.szName));
            if (member != null)
            {
                member.memberInfo = info;
            }
            MessageHelper.Broadcast(MessageName.UpdateSyndicateMemberInfo, member);
        }

        /// <summary>
        /// Exact, case-sensitive name match through string.Equals. Returns false when no list
        /// exists.
        /// </summary>
        public bool CheckIsPlayerInSynlist(string name)
        {
            bool ret = false;
            if(ListSynMember != null)
            {
                ret = ListSynMember.Exists(item => item.szName.Equals(name));
            }
            return ret;
        }
    }

    public class SynMember
    {
        public int nSynID;
        public string szName;
        public uint nRank;
        public int nHeroLev;
        public int nOnline;
        public uint dwHavePet;
        public int nBattleLev;
        public int nProffer;
        public SynMemberInfo memberInfo;

        /// <summary>
        /// Copies every summary field from pinfo but leaves memberInfo untouched.
        /// </summary>
        public void UpdateInfo(SynMember pinfo)
        {
            this.nSynID = pinfo.nSynID;
            this.szName = pinfo.szName;
            this.nRank = pinfo.nRank;
            this.nHeroLev = pinfo.nHeroLev;
            this.nOnline = pinfo.nOnline;
            this.dwHavePet = pinfo.dwHavePet;
            this.nBattleLev = pinfo.nBattleLev;
            this.nProffer = pinfo.nProffer;
        }
    }

    public class SynMemberInfo
    {
        public ushort usRank;
        public byte ucProfession;
        public byte ucNobilityRank;
        public byte ucLevel;
        public short sPk;
        public uint dwLookFace;
        public string szName;
        public string szMate;
        public int nStatus;

        public byte nEudProfferSort;
        public byte nTotalProfferSort;
        public ushort usChallengePos;//挑战排名
    }
}
