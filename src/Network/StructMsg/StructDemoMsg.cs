/*
 * Shows the struct message pattern: a MsgStruct with a name, an int array and a uint, a SendMsg
 * that builds one, and a handler registered on the game network under id 10000 whose body is
 * empty.
 */
using UnityEngine;
using Network;


namespace Network.StructMsg
{
    class StructDemoMsg
    {
        public class MsgStruct : StructMsgBase
        {
            public string username;
            public int[] arr;

            public uint unValue;

            /// <summary>
            /// Sets unValue to 112 and fills arr with 0 through 5.
            /// </summary>
            public MsgStruct(string strUserName)
            {
                username = strUserName;
                unValue = 112;

                arr = new int[6];

                for (int i = 0; i < arr.Length; ++i)
                {
                    arr[i] = i;
                }
            }
        }

        public static void SendMsg()
        {
            MsgStruct CreateRoleMsg = new MsgStruct("TestName");
        }

        public static void RegisterHandler()
        {
            Singleton<GameManager>.Instance.gameNetwork.msgHandlerMgr.RegisterDelegate<MsgStruct>(10000, HandleStructMsg);
        }


        private static void HandleStructMsg(MsgStruct msg)
        {

        }

    }
}
