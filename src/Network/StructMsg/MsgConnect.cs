/*
 * Builds and sends the game-server connect request: SendConnectGameServerMsg copies the account id
 * and data word into a CppMsgConnect and hands it to the shared sender under the game-server
 * connect id.
 */
using UnityEngine;
using CppInterface;


namespace Network.StructMsg
{
    class MsgConnect : StructMsgBase
    {
        public static void SendConnectGameServerMsg(uint idAccount, uint dwData)
        {
            CppMsg.CppMsgConnect msg = new CppMsg.CppMsgConnect();
            msg.idAccount = idAccount;
            msg.dwData = dwData;

            MySingleton<CppMsgSender>.Instance.Send(msg, CppMsgId._CppMsg_GameServer_CONNECT);
        }

        /// <summary>
        /// Plain field holder; nothing in this file fills or reads it.
        /// </summary>
        public class MsgStruct : StructMsgBase
        {
            public uint idAccount;
            public uint dwData;
            public uint dwPlayerId;
            public uint idMainPlayer;
            public uint dwIP;
            public uint dwCheckVal;
            public uint dwErrorCheck;
            public byte ucType;
            public string szInfo;
        }
    }
}
