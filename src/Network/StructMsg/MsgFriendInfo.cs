/*
 * Declares the layout for message id 2033 and registers a handler with an empty body, so these
 * messages are accepted and then discarded. Unlike the other handlers in this document, it
 * registers on the GameManager's gameNetwork handler manager and decodes straight into its own
 * MsgStruct.
 */
using UnityEngine;
using CppMsg;
using Network.StructMsg;

namespace Network.StructMsg
{
    public class MsgFriendInfo
    {
        //---------------------------------------------------------------------
        /// 消息内容
        public class MsgStruct : StructMsgBase
        {
            public uint                                 idFriend;
            public uint                                 dwLook;
            public byte                                 ucLevel;
            public byte                                 ucProfession;
            public short                                sPk;                  
            public uint                                 dwSynID_Rank;
            /// <summary>
            /// szMate is kept as raw bytes; nothing here converts it to a string.
            /// </summary>
            public byte[]                               szMate;                             
            public byte                                 ucNobilityRank;       // 贵族等级    
            public byte                                 ucAction;             // 表情动作ID

            public byte                                 ucMemberTitle;        // 宗族成员称谓    
            public ushort                               usRank;               // 排行榜名次
            public int                                  nStatus;
            public ushort                               usChallengePos;       // 挑战显示的位置
        }
        //---------------------------------------------------------------------

        public static void RegisterHandler()
        {
            // The handler is registered on gameNetwork.msgHandlerMgr, not on CppMsgReceiver.
            Singleton<GameManager>.Instance.gameNetwork.msgHandlerMgr.RegisterDelegate<MsgStruct>(2033, HandleStructMsg);
        }

        /// 从客户端消息队列取出消息后的操作
        static private void HandleStructMsg(MsgStruct msg)
        {

        }
        

    }
}
