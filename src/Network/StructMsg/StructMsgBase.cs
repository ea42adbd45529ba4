/*
 * Declares message classes whose static RegisterHandler binds a CppMsg type to an _NET_MSG id. The
 * binding is made on the handler manager of the singleton CppMsgReceiver. A message arriving
 * before its RegisterHandler call has no handler from these classes.
 */
namespace Network.StructMsg
{
	public class StructMsgBase
	{
	}

	public class MsgContactPersonInfo
	{
		public class MsgStruct : StructMsgBase
		{
			public uint idContactPerson;
			public uint dwLook;
			public byte ucLevel;
			public byte ucProfession;
			public short sPk;

			public uint dwSynID;
			public byte ucNobilityRank;
			public byte ucMemberTitle;
			public ushort usRank;					// 排行榜位置

			public ushort	usChallengePos;
			/// <summary>
			/// The constructor does not set this field, so it stays null until assigned.
			/// </summary>
			public byte[] szMate;

            public MsgStruct()
            {

            }
		};

        public static void RegisterHandler() {
            // Incoming MSG_CONTACT_PERSON_INFO messages are passed to HandleStructMsg as
            // CppMsgContactPersonInfo.
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgContactPersonInfo>(_NET_MSG.MSG_CONTACT_PERSON_INFO,HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgContactPersonInfo msg) {
        }
	}

	public class MsgBattleLevAttrib
	{
        public static void RegisterHandler() {
            // 监听 战士属性
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgBattleLevAttrib>(_NET_MSG.MSG_BATTLE_LEV_ATTRIB,HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgBattleLevAttrib msg) {
            // Only the btProf field of the received attributes is logged.
            LogModule.LogDebug(msg.btProf.ToString());
        }
	}
}
