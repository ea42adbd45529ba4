/*
 * Requests the server's time and stores the reply in the hero data pool. SendMsg asks with action
 * 0. HandleStructMsg, registered on the server-info message id, handles action 0 by storing the
 * time zone and server time, stamping the local UTC time, and calling SetSystemTimeOff.
 */
using GameLogic;
using UnityEngine;

namespace Network.StructMsg
{
    class MsgServerInfo
    {
        private enum MSGSERVERINFO_TYPE
        {
            MSGSERVERINFO_SERVERSYSTEMTIME = 0,
        };

        #region 协议接收处理

        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                RegisterDelegate<CppMsg.CppMsgServerInfo>((int)CppInterface.CppMsgId._CppMsg_GameServer_SERVERINFO,HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgServerInfo msg)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
            // Only action 0 is handled. Any other unActionType leaves the hero data untouched.
            if (msg.unActionType == (int)MsgServerInfo.MSGSERVERINFO_TYPE.MSGSERVERINFO_SERVERSYSTEMTIME)
            {
                int serverZone = msg.dwServerTimeZone;
                heroData.ServerZone = serverZone;

                heroData.ServerTime = msg.dwServerSystemTime;
                // The client's UTC timestamp is taken as the server time is stored, so both values
                // describe the same moment.
                heroData.LastCliTime = Base.TimeStamp.GetUtcNowTimeStampLong();

                // SetSystemTimeOff runs after zone, server time and client time are set, and it
                // receives the server time directly.
                heroData.SetSystemTimeOff(msg.dwServerSystemTime);
            }
        }

        #endregion

        #region 数据发送

        public static void SendMsg()
        {
            CppMsg.CppMsgServerInfo msg = new CppMsg.CppMsgServerInfo();
            msg.unActionType = (uint)MsgServerInfo.MSGSERVERINFO_TYPE.MSGSERVERINFO_SERVERSYSTEMTIME;
            // A request sets both time fields to 1. Only the action field selects what is asked.
            msg.dwServerSystemTime = 1;
            msg.dwServerTimeZone = 1;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_SERVERINFO);
        }
        #endregion
    }
}
