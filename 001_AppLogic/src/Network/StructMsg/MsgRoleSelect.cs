using CppMsg;

namespace Network.StructMsg
{
    class MsgRoleSelect
    {
        /// <summary>
        /// Sends the role selection for the given account pair.
        /// </summary>
        public static void SendMsg(uint idAccount, uint idAuthoAccount)
        {
            CppMsg.CppMsgRoleSelect msg = new CppMsgRoleSelect();
            msg.idAccount = (uint)idAccount;
            msg.idAuthoAccount = (uint)idAuthoAccount;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ROLE_SELECT);
        }
    }
}
