/*
 * Sends syndicate actions to the server and turns the server's action-14 reply into a broadcast of
 * a syndicate name. RegisterHandler hooks HandleStructMsg to the syndicate message id.
 */
using CppMsg;
using MyGUI;

namespace Network.StructMsg
{
    public class MsgSyndicate
    {
        #region 协议接收处理

        /*接收消息*/
        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                RegisterDelegate<CppMsg.CppMsgSyndicate>((int)CppInterface.CppMsgId._CppMsg_GameServer_SYNDICATE, HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgSyndicate protomsg)
        {
            // Only action 14 is handled. Every other action is ignored.
            if (protomsg.usAction == 14)
            {
                // When szBufs is empty, null is passed instead of indexing the list, so a reply
                // with no buffer does not throw here.
                string name = StringEncodingConvert.GetUniStr(protomsg.szBufs.Count > 0 ? protomsg.szBufs[0]: null);
                MessageHelper.Broadcast<string>(MessageName.SyndicateNameReceived, name);
            }
        }

        #endregion

        #region 数据发送
        public static void SendMsg(ushort usAction, uint idTarget)
        {
            CppMsg.CppMsgSyndicate msg = new CppMsg.CppMsgSyndicate();

            // Action and target come straight from the caller, unchecked.
            msg.usAction = usAction;
            msg.idTarget = idTarget;

            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_SYNDICATE);
        }
        #endregion
    }
}
