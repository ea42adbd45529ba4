/*
 * Keeps the player's partner list in step with partner messages, keyed by idUser rather than the
 * inherited id. AddData builds a Partner from the message, records its look face in LookFaceData,
 * stores it once per idUser and broadcasts AddPartnerToList. UpdateOnlineFlag refreshes a known
 * partner or falls back to AddData. The list is created on the first add, so GetDataCount returns
 * -1 until then.
 */
using CppMsg;
using GameLogic;
using GameLogic.GameMain;
using Network;
using System.Collections.Generic;
using UnityEngine;


namespace GameLogic.LogicObj
{
    //搭档数据
    public class PartnerData
    {
        private List<Partner> partnerList;

        public List<Partner> PartnerList
        {
            get { return this.partnerList; }
        }

        //按照在线状态进行排序
        private void SortListByOnlineFlag()
        {
            if (partnerList != null)
            {
                //在线排在前面 离线排在后面
                partnerList.Sort(delegate(Partner left, Partner right)
                {
                    int ret = 0;
                    if (left.bOnline == true && right.bOnline == false)
                    {
                        ret = -1;
                    }
                    else if (left.bOnline == false && right.bOnline == true)
                    {
                        ret = 1;
                    }
                    return ret;
                });
            }
        }

        //向数据中添加数据
        public void AddData(CppMsgPartner msgStruct)
        {
            Partner data = new Partner();
            data.idUser = msgStruct.infoPartner.idUser;
            data.dwLookFace = msgStruct.infoPartner.dwLookFace;
            data.szName = StringEncodingConvert.GetUniStr(msgStruct.infoPartner.szName);
            // Only a value of exactly 1 counts as online; any other value, such as 2, leaves
            // bOnline false, unlike EnemyData's nonzero test.
            if (msgStruct.infoPartner.bOnline == 1)
            {
                data.bOnline = true;
            }
            else
            {
                data.bOnline = false;
            }

            // The inherited id stays 0; lookups and duplicate checks use idUser only.
            data.type = 0;

            //是否手机
            data.isPhone = msgStruct.infoPartner.bBox;

            LookFaceData.SetValueByName(data.szName, data.dwLookFace);

            if (partnerList == null)
            {
                partnerList = new List<Partner>();
            }

            // An entry with an existing idUser is not added, but the broadcast still carries the
            // newly built object.
            if (!partnerList.Exists(item => item.idUser == data.idUser))
            {
                partnerList.Add(data);
            }

            MessageHelper.Broadcast(MessageName.AddPartnerToList, data);
        }

        //更新联系人搭档状态
        public void UpdateOnlineFlag(CppMsgPartner msg)
        {
            if (msg == null)
            {
                return;
            }

            if (partnerList != null)
            {
                // A known partner is updated in place and ChangePartnerOnlineState is sent. An
                // unknown one, or a list not yet created, goes through AddData and sends
                // AddPartnerToList instead.
                Partner temp = partnerList.Find(item => item.idUser == msg.infoPartner.idUser);
                if (null != temp)
                {
                    if (msg.infoPartner.bOnline == 1)
                    {
                        temp.bOnline = true;
                    }
                    else
                    {
                        temp.bOnline = false;
                    }
                    temp.dwLookFace = msg.infoPartner.dwLookFace;
                    temp.isPhone = msg.infoPartner.bBox;
                    // The name comes from the stored entry, and LookFaceData keeps the first value
                    // recorded for it, so a changed look face does not reach that table.
                    LookFaceData.SetValueByName(temp.szName, msg.infoPartner.dwLookFace);

                    MessageHelper.Broadcast(MessageName.ChangePartnerOnlineState, temp);
                }
                else
                {
                    AddData(msg);
                }
            }
            else
            {
                AddData(msg);
            }

        }

        public int GetDataCount()
        {
            int retValue = -1;
            if (partnerList != null)
            {
                retValue = partnerList.Count;
            }

            return retValue;
        }

        public Partner GetFriendByIndex(int index)
        {
            Partner retPartner = null;

            if (index < GetDataCount())
            {
                retPartner = partnerList[index];
            }

            return retPartner;
        }

        public void Reset()
        {
            if (partnerList != null)
            {
                partnerList.Clear();
            }
        }
    }


    /// <summary>
    /// Of the fields Partner adds, only idUser and bOnline are set in this file.
    /// </summary>
    public class Partner : SocialDataBase
    {
        public uint idUser = 0;
        public int nRemainHour = 0;
        public bool bOnline = false;
        public ushort usAction = 0;
        public uint idSubUser = 0;
        public uint idTarget = 0;
    }
}
