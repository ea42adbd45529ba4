/*
 * Keeps GameManager.partnerData in step with partner messages from the server. RegisterHandler
 * hooks HandleStructMsg to the partner message id. The handler passes data replies to AddData and
 * online or offline notices to UpdateOnlineFlag. SendQueryMsg asks for the data.
 */
using CppMsg;

namespace Network.StructMsg
{
    public class MsgPartner
    {
        public enum actionType
        {
            actionPartnerNone = 0,
            actionPartnerInvite = 1,
            actionPartnerAccept = 2,
            actionPartnerRefuse = 3,
            actionPartnerBreak = 4,
            actionPartnerBreakSub = 5,
            actionQueryPartnerData = 6,
            actionQueryPartnerInfo = 7,
            actionPartnerOnline = 8,
            actionPartnerOffline = 9,
            actionPartnerRoleDel = 10,
        };

        #region 协议接收处理

        public static void RegisterHandler()
        {
            // 添加delegate消息接收.
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                RegisterDelegate<CppMsg.CppMsgPartner>((int)CppInterface.CppMsgId._CppMsg_GameServer_PARTNER, HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgPartner protomsg)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            // The two checks are independent ifs. Any action other than data, online or offline,
            // such as invite or break, is received and ignored.
            if ( protomsg.usAction == (ushort)Network.StructMsg.MsgPartner.actionType.actionQueryPartnerData )
            {   
                gameManager.partnerData.AddData(protomsg);
            }

            // Online and offline share one path. UpdateOnlineFlag gets the whole message and tells
            // the two apart itself.
            if (protomsg.usAction == (ushort)Network.StructMsg.MsgPartner.actionType.actionPartnerOnline ||
                protomsg.usAction == (ushort)Network.StructMsg.MsgPartner.actionType.actionPartnerOffline)
            {
                gameManager.partnerData.UpdateOnlineFlag(protomsg);
            }
        }

        #endregion

        #region 数据发送
        public static void SendQueryMsg()
        {
            // The query is built as a CppMsgQueryBuiFriend, not a CppMsgPartner, but is sent on
            // the partner message id. Target and sub-user are both zero.
            CppMsg.CppMsgQueryBuiFriend msg = new CppMsgQueryBuiFriend();
            msg.usAction = (ushort)Network.StructMsg.MsgPartner.actionType.actionQueryPartnerData;
            msg.idTarget = 0;
            msg.idSubUser = 0;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_PARTNER);
        }
        #endregion
    }
}
