/*
 * Sends and receives the game server's name-type messages: one message id whose usType selects an
 * enNameAct operation and whose string buffers carry space-separated text, GB-encoded going out
 * and decoded to Unicode coming in. Each static sender fills a CppMsgName with a type, an optional
 * target or data field and one buffer, then hands it to the shared sender. HandleStructMsg,
 * registered by RegisterHandler, tests usType against each handled operation in turn. It parses
 * buffer text by token position and writes the results into shared game state such as the contact
 * list, syndicate member list, world chat history and pet merge data, then sends UI broadcasts.
 */
using System;
using GameLogic;
using GameLogic.LogicObj;
using CppMsg;
using CppInterface;
using System.Text.RegularExpressions;
using Base.RemoteLog;
using UnityEngine;

namespace Network.StructMsg
{
    /// <summary>
    ///  玩家名字结构消息类 
    /// </summary>
    public class MsgName
    {
        /// <summary>
        /// 名字类消息操作.
        /// </summary>
        public enum enNameAct
        {
            // 联盟成员列表.
            NAMEACT_MEMBERLIST = 11,
            NAMEACT_MEMBERLIST_SPECIFYSYN = 21,
            /// <summary>
            /// Parsed together with NAMEACT_MEMBERLIST, but only NAMEACT_MEMBERLIST replies can
            /// trigger the follow-up page request.
            /// </summary>
            NAMEACT_MEMBERLIST_ONLINE = 38,
            // 联盟列表.
            NAMEACT_SYNDICATELIST = 26,
            // 对方不在线转成留言
            NAMEACT_USER_OFFLINE = 25,
            /// <summary>
            /// Receiving this type sends a role-select request and ends handling of the message,
            /// provided the hero data pool exists.
            /// </summary>
            NAMEACT_ROLE_SELECTLIST = 60,
            // 查询 对方的战灵级别
            NAMEACT_QUERY_BATTLE_LEV_LIST = 121,
            // 通讯录
            NAMEACT_CONTACTPERSON_LIST = 190,
            //// 通讯录人员上线下线
            NAMEACT_CONTACTPERSON_ONLINEORNOT = 191,
            // 删除留言的人员//不需要服务器回消息
            NAMEACT_DeleteLeaveWord = 192,

            // 玩家注册成为帮派左侧debug战斗等级
            NAMEACT_ADDSYNBATTLELEV_FALLIN = 308,
            // 打上某个玩家的死亡标记
            NAMEACT_DEATH_SENTENCE = 356,
            // 走马灯系统信息
            NAMEACT_PUBLISH_TALK_STR = 662,
            // 终极福利领取时候的验证
            NAMEACT_OPEN_LOCK = 31,
            // 请求返回自己亲密度是否是目前最大
            NAMEACT_EUD_LEV_IS_TOP = 300,
            /// 魔神合璧界面 预览合成结果
            NAMEACT_EUDEMON_REBUILD_PREVIEW = 641,
        };
        /// <summary>
        /// After this runs, replies with the name message id are decoded as CppMsgName and passed
        /// to HandleStructMsg.
        /// </summary>
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgName>((int)CppMsgId._CppMsg_GameServer_NAME, HandleStructMsg);
        }

        /// <summary>
        /// 发送取得玩家名字的消息包.
        /// </summary>
        /// <param name="usType">消息类型.</param>
        /// <param name="userName"></param>
        public static void SendMsg(enNameAct usType, string userName)
        {
            // The name is GB-encoded into the only buffer; idTarget and dwData are not set, so
            // they keep whatever a new CppMsgName starts with.
            CppMsgName cppMsgName = new CppMsgName();
            cppMsgName.usType = (uint)usType;
            byte[] szBufs = StringEncodingConvert.ConvertToGb(userName);
            cppMsgName.szBufs.Add(szBufs);
            MySingleton<CppMsgSender>.Instance.Send(cppMsgName, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// Same layout as SendMsg with type NAMEACT_OPEN_LOCK: the given string travels GB-encoded
        /// as the single buffer.
        /// </summary>
        public static void VertifyDepotPass(string passworld)
        {
            CppMsgName cppMsgName = new CppMsgName();
            cppMsgName.usType = (uint)enNameAct.NAMEACT_OPEN_LOCK;
            byte[] szBufs = StringEncodingConvert.ConvertToGb(passworld);
            cppMsgName.szBufs.Add(szBufs);
            MySingleton<CppMsgSender>.Instance.Send(cppMsgName, CppMsgId._CppMsg_GameServer_NAME);
        }
        public static void QueryMergeResult(uint nPriId, uint nSecId, int nData, bool bGod = false)
        {
            CppMsgName cppMsgName = new CppMsgName();
            cppMsgName.usType = (uint)enNameAct.NAMEACT_EUDEMON_REBUILD_PREVIEW;

            string msg = "";

            // The three values are joined with single spaces, for example 10, 20 and 3 give "10 20
            // 3".
            msg = string.Format("{0} {1} {2}", nPriId, nSecId, nData);

            // dwData marks the variant, 8 when bGod is set and otherwise 1; the preview reply
            // handler branches on this same value to decide how many tokens to expect.
            if (bGod)
            {
                cppMsgName.dwData = 8;
            }
            else
            {
                cppMsgName.dwData = 1;
            }

            byte[] szBufs = StringEncodingConvert.ConvertToGb(msg);
            cppMsgName.szBufs.Add(szBufs);
            MySingleton<CppMsgSender>.Instance.Send(cppMsgName, CppMsgId._CppMsg_GameServer_NAME);
        }
        /// <summary>
        /// 接受服务端发送过来的消息.
        /// </summary>
        /// <param name="msg">玩家名字消息类.</param>
        private static void HandleStructMsg(CppMsgName msg)
        {
            // During login, every incoming type is written to the login log before any branch
            // runs.
            if (GameManager.Instance.IsDoingLoginGame)
            {
                GameLoginLog.Instance.AddLogInfo("/MsgName " + msg.usType + "/");
            }

            // When the hero data pool exists, the reply is answered with a role-select request
            // using the account id for both arguments, and the method returns. Otherwise the
            // problem is logged and checking continues, but no later branch handles this type.
            if (msg.usType == (uint)enNameAct.NAMEACT_ROLE_SELECTLIST)
            {
                if (GameManager.Instance.heroDataPool != null)
                {
                    MsgRoleSelect.SendMsg(GameManager.Instance.heroDataPool.HeroAccountId, GameManager.Instance.heroDataPool.HeroAccountId);

                    return;
                }
                else
                {
                    GameLoginLog.Instance.AddLogInfo("/GameManager.Instance.heroDataPool is null/");
                }
            }

            GameManager gameManager = GameManager.Instance;

            // The last chat line is resent as a message of type 2110 using ChatLogic's remembered
            // target and text, then the UI is told the target is offline.
            if (msg.usType == (uint)enNameAct.NAMEACT_USER_OFFLINE)
            {
                Debug.Log("NAMEACT_MATE_OFFLINE");
                MsgTalk.SendMsg(2110, GameManager.Instance.heroDataPool.HeroName,
                    ChatLogic.Instance.LastTalkTarget, ChatLogic.Instance.LasttTalkMsg);
                

                MessageHelper.Broadcast(MessageName.UI_RecvTargetOffLine, "对方不在线转成留言");
            }
            if (msg.usType == (uint)enNameAct.NAMEACT_CONTACTPERSON_LIST)
            {
                // Each buffer is one contact as space-separated tokens: 0 is the online flag ("1"
                // means online), 1 the name, 2 the numeric id and 4, if present, the phone flag;
                // token 3 is not read. For example, "1 Name 1234 0 1" gives an online contact with
                // id 1234 and isPhone 1, while a four-token line gives isPhone 0. Fewer than three
                // tokens or a non-numeric id throws.
                for (int i = 0; i < msg.szBufs.Count; ++i)
                {
                    string str = StringEncodingConvert.GetUniStr(msg.szBufs[i]);
                    String[] vectorStringTmp = str.Split(' ');
                    GameLogic.LogicObj.Contact tmpContact = new GameLogic.LogicObj.Contact();
                    tmpContact.bOnline = vectorStringTmp[0].Equals("1");
                    tmpContact.szName = vectorStringTmp[1];
                    tmpContact.id = Convert.ToUInt32(vectorStringTmp[2]);
                    tmpContact.isPhone = vectorStringTmp.Length > 4 ? Convert.ToUInt32(vectorStringTmp[4]) : 0;
                    // 添加到通讯录里面
                    gameManager.contactData.AddData(tmpContact);
                }
            }
            // Expects an id and then an online flag, with an optional third token that sets the
            // leave-word flag when non-zero, e.g. "1234 1 1". With no buffer the empty string
            // splits into one token, and reading the flag throws.
            if (msg.usType == (uint)enNameAct.NAMEACT_CONTACTPERSON_ONLINEORNOT)
            {
                string str = "";

                if (msg.szBufs.Count > 0)
                {
                    str = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);
                }
                String[] vectorStringTmp = str.Split(' ');
                System.UInt32 id = Convert.ToUInt32(vectorStringTmp[0]);
                bool bOnline = vectorStringTmp[1].Equals("1");
                bool bLeaveWord = (vectorStringTmp.Length > 2) && Convert.ToUInt32(vectorStringTmp[2]) != 0;
                gameManager.contactData.UpdateOnlineFlag(id, bOnline, bLeaveWord);
            }

            // The paged member list and the online member list share this parser. Each buffer
            // needs at least nine tokens: 0 syndicate id, 1 name, 2 rank, 3 online, 5 hero level,
            // 6 pet flag, 7 battle level and 8 proffer; token 4 is skipped. Each member goes to
            // UpdateSynList, and one AddSyndicateMemberToList broadcast follows the whole batch;
            // an empty batch sends none.
            if (msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST || msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST_ONLINE )
            {
                int count = msg.szBufs.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        string str = StringEncodingConvert.GetUniStr(msg.szBufs[i]);

                        string[] squadMemberInfoStrList = str.Split(' ');

                        int nSynId = Convert.ToInt32(squadMemberInfoStrList[0]);
                        string strName = squadMemberInfoStrList[1];
                        uint nRank = Convert.ToUInt32(squadMemberInfoStrList[2]);

                        int nHeroLev = Convert.ToInt32(squadMemberInfoStrList[5]);

                        int nOnline = Convert.ToInt32(squadMemberInfoStrList[3]);
                        uint dwHavePet = Convert.ToUInt32(squadMemberInfoStrList[6]);

                        int nBattleLevel = Convert.ToInt32(squadMemberInfoStrList[7]);
                        int nProffer = Convert.ToInt32(squadMemberInfoStrList[8]);

                        SynMember synMember = new GameLogic.LogicObj.SynMember();
                        synMember.nSynID = nSynId;
                        synMember.szName = strName;
                        synMember.nRank = nRank;
                        synMember.nHeroLev = nHeroLev;
                        synMember.nOnline = nOnline;
                        synMember.dwHavePet = dwHavePet;
                        synMember.nBattleLev = nBattleLevel;
                        synMember.nProffer = nProffer;
                        gameManager.synMemberData.UpdateSynList(synMember);

                    }
                    MessageHelper.Broadcast(MessageName.AddSyndicateMemberToList);
                }
                // Only paged replies drive the first-two-pages fetch: while
                // IsFirst2PagesDataReceived is false, each such reply asks synMemberData to
                // continue, even when the reply carried no members.
                if (msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST && !gameManager.synMemberData.IsFirst2PagesDataReceived)
                {
                    gameManager.synMemberData.ContinueSendQuestIf2PagesDataReceiveNotFinished();
                }
            }
            


            if (msg.usType == (uint)enNameAct.NAMEACT_ADDSYNBATTLELEV_FALLIN)
            {
                string str = "";

                if (msg.szBufs.Count > 0)
                {
                    str = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }
                string[] vectorStringTmp = str.Split(' ');
                Convert.ToInt32(vectorStringTmp[1]);
            }

            if (msg.usType == (uint)enNameAct.NAMEACT_PUBLISH_TALK_STR)
            {
                Debug.Log("enNameAct.NAMEACT_PUBLISH_TALK_STR");

                // Any non-empty batch replaces the world channel history: it is cleared first,
                // then rebuilt from the buffers.
                if (msg.szBufs.Count > 0)
                {
                    GameDataPool.Instance.chatHistory.ClearWorldChannelMsg();
                }

                // Each line is a number, sender, guid token and text separated by single spaces.
                // The groups are lazy, so groups 2 and 3 end at the next space and group 4
                // captures only one character, which is why the text is taken from group 4's start
                // to the end of the line. Example: "5 Sender xx123xx hello world" gives sender
                // "Sender", guid token "xx123xx" and text "hello world". Lines that do not match
                // are skipped.
                Regex regex = new Regex(@"(\d+) ([\w\s\S]+?) ([\w\s\S]+?) ([\w\s\S]+?)");
                for (int i = 0; i < msg.szBufs.Count; i++)
                {
                    string strText = StringEncodingConvert.GetUniStr(msg.szBufs[i]);
                    MatchCollection matches = regex.Matches(strText);
                    if (matches.Count > 0)
                    {
                        UInt32 nGroup1 = Convert.ToUInt32(matches[0].Groups[1].ToString());
                        string group2 = matches[0].Groups[2].ToString();
                        string group3 = matches[0].Groups[3].ToString();
                        string group4 = strText.Substring(matches[0].Groups[4].Index, strText.Length - matches[0].Groups[4].Index);

                        ChatHistoryItem item = new ChatHistoryItem();
                        item.AccountPlayerName = GameManager.Instance.heroDataPool.HeroName;
                        item.ChannelType = ChatLogic.ChannelType.World;
                        item.SenderName = group2;
                        if (item.TimeTick < 10000)
                        {
                            item.TimeTick = (uint)DateTimeEx.GetCreatetime();
                        }
                        // Two characters are stripped from each end of the guid token before
                        // conversion: "xx123xx" (length 7) becomes Substring(2, 3), which is
                        // "123". A token shorter than four characters throws.
                        item.SenderGuid = Convert.ToUInt32(group3.Substring(2, group3.Length - 4));

                        item.ParseText(group4);
                        GameDataPool.Instance.chatHistory.AddChatHistoryItem(item);
                    }
                }
                // Sent after the loop even when no line matched.
                MessageHelper.Broadcast(MessageName.UI_RefreshPostedPigeonMsg);
            }


            if (msg.usType == (uint)enNameAct.NAMEACT_EUD_LEV_IS_TOP)
            {
                GameManager.Instance.petMgr.m_unMonsterFullLevel = msg.usPosX;
                GameManager.Instance.petMgr.m_unMonsterFullLevel = msg.usPosY;
            }

            // Merge data is cleared on every preview reply, so an unexpected token count or dwData
            // value leaves it empty. dwData 8 expects 6 tokens with the use flag at index 5, and
            // dwData 1 expects 12 with the use flag at index 11. In both, tokens 0 to 2 give the
            // primary id, secondary id and first data value.
            if (msg.usType == (uint)enNameAct.NAMEACT_EUDEMON_REBUILD_PREVIEW)
            {
                string str = "";
                if (msg.szBufs.Count > 0)
                {
                    str = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);
                }
                String[] vectorStringTmp = str.Split(' ');
                GameManager.Instance.petMgr.m_MonsterMergeData.Clear();
                if (msg.dwData == 8)
                {
                    if (vectorStringTmp.Length == 6)
                    {
                        GameManager.Instance.petMgr.m_MonsterMergeData.nType = msg.dwData;
                        GameManager.Instance.petMgr.m_MonsterMergeData.nPriId = Convert.ToInt32(vectorStringTmp[0]);
                        GameManager.Instance.petMgr.m_MonsterMergeData.nSecId = Convert.ToInt32(vectorStringTmp[1]);
                        GameManager.Instance.petMgr.m_MonsterMergeData.nData1 = Convert.ToInt32(vectorStringTmp[2]);
                        int nUse = Convert.ToInt32(vectorStringTmp[5]);
                        GameManager.Instance.petMgr.m_MonsterMergeData.nUseGoods = nUse;
                        // A use flag of 1 refreshes the merge dialog's rebuild preview; any other
                        // value keeps token 2 in nSavaData with no broadcast. The dwData 1 branch
                        // below follows the same rule.
                        if (nUse == 1)
                        {
                            MonsterMergeDlg.NoticeInfo tmpNotice = new MonsterMergeDlg.NoticeInfo();
                            tmpNotice.nType = MonsterMergeDlg.FlushType.FLush_Rebuild_Preview;
                            MessageHelper.Broadcast(MessageName.MonsterMergeEx, tmpNotice);
                        }
                        else
                        {
                            GameManager.Instance.petMgr.m_MonsterMergeData.nSavaData = Convert.ToInt32(vectorStringTmp[2]);
                        }
                    }
                }
                else if (msg.dwData == 1)
                {
                    if (vectorStringTmp.Length == 12)
                    {
                        GameManager.Instance.petMgr.m_MonsterMergeData.nType = msg.dwData;
                        GameManager.Instance.petMgr.m_MonsterMergeData.nPriId = Convert.ToInt32(vectorStringTmp[0]);
                        GameManager.Instance.petMgr.m_MonsterMergeData.nSecId = Convert.ToInt32(vectorStringTmp[1]);
                        GameManager.Instance.petMgr.m_MonsterMergeData.nData1 = Convert.ToInt32(vectorStringTmp[2]);
                        int nUse = Convert.ToInt32(vectorStringTmp[11]);
                        GameManager.Instance.petMgr.m_MonsterMergeData.nUseGoods = nUse;
                        if (nUse == 1)
                        {
                            MonsterMergeDlg.NoticeInfo tmpNotice = new MonsterMergeDlg.NoticeInfo();
                            tmpNotice.nType = MonsterMergeDlg.FlushType.FLush_Rebuild_Preview;
                            MessageHelper.Broadcast(MessageName.MonsterMergeEx, tmpNotice);
                        }
                        else
                        {
                            GameManager.Instance.petMgr.m_MonsterMergeData.nSavaData = Convert.ToInt32(vectorStringTmp[2]);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The request text is the page, the hero's syndicate id and a fixed 4, e.g. page 2 with
        /// syndicate 77 gives "2 77 4", and idTarget is zeroed. Replies come back as
        /// NAMEACT_MEMBERLIST and go through the member-list parser in HandleStructMsg.
        /// </summary>
        public static void SendSynMemberListRequest(int page)
        {
            CppMsgName cppMsgName = new CppMsgName();
            cppMsgName.usType = (uint)enNameAct.NAMEACT_MEMBERLIST;
            cppMsgName.idTarget = 0;
            cppMsgName.szBufs.Add(StringEncodingConvert.ConvertToGb(page + " " + GameManager.Instance.heroDataPool.HeroIdSyndicate + " " + 4));
            MySingleton<CppMsgSender>.Instance.Send(cppMsgName, CppMsgId._CppMsg_GameServer_NAME);
        }

        public static void SendFirst2PagesSynMemberListRequest()
        {
        }

        /// <summary>
        /// The target is the hero's own user id, and the byte goes out as decimal text, e.g. 3
        /// becomes "3".
        /// </summary>
        public static void SendMsgViewOtherBattleLev(byte type)
        {
            CppMsgName cppMsgName = new CppMsgName();
            cppMsgName.usType = (uint)enNameAct.NAMEACT_QUERY_BATTLE_LEV_LIST;
            cppMsgName.idTarget = (uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId;
            cppMsgName.szBufs.Add(StringEncodingConvert.ConvertToGb(type + ""));
            MySingleton<CppMsgSender>.Instance.Send(cppMsgName, CppMsgId._CppMsg_GameServer_NAME);
        }
    }

}
