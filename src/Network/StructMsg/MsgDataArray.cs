namespace Network.StructMsg
{
    /// <summary>
    /// DATAARRAY message (2036): generic numeric arrays under an action code. Nothing in the game
    /// reads one yet, so a received message is only logged.
    /// </summary>
    class MsgDataArray
    {
        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                RegisterDelegate<CppMsg.CppMsgDataArray>((int)CppInterface.CppMsgId._CppMsg_GameServer_DATAARRAY, HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgDataArray msg)
        {
            LogModule.LogDebug("MsgDataArray action:{0} amount:{1}", msg.ucAction, msg.ucAmout);
        }
    }
}
