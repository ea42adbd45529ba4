/*
 * Sends the account id and the authorising account id to the game server on the role-select
 * message id.
 */
using CppMsg;

namespace Network.StructMsg
{
    class MsgRoleSelect
    {
        public static void SendMsg(uint idAccount, uint idAuthoAccount)
        {
            CppMsg.CppMsgRoleSelect msg = new CppMsgRoleSelect();
            msg.idAccount = idAccount;
            msg.idAuthoAccount = idAuthoAccount;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ROLE_SELECT);
        }
    }
}
