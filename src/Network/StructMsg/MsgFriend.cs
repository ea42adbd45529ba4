/*
 * Receives friend and enemy updates from the server and copies each protobuf message into one
 * shared MsgStruct. Depending on ucAction, that struct goes to friendData or enemyData. Because
 * the same static instance is overwritten for every message, any receiver that keeps the reference
 * sees its contents change. Any exception raised while copying or dispatching is logged and then
 * dropped.
 */
using UnityEngine;
using CppMsg;
using CppInterface;
using Network.StructMsg;

namespace Network.StructMsg
{
    public class MsgFriend
    {
        /// <summary>
        /// This one static instance is reused for every incoming message instead of building a new
        /// one per message.
        /// </summary>
        private static MsgStruct msg = new MsgStruct();

        //---------------------------------------------------------------------
        /// 消息内容
        public class MsgStruct : StructMsgBase
        {
            public uint                                 idFriend;
            public uint                                 dwLookFace;
            public byte                                 ucAction;         // 表情动作ID
            public byte                                 ucOnlineFlag;     // 1 在线 0 不在线
            public byte                                 ucLevel;
            /// <summary>
            /// ucLevel22222, ucSell and nStatus are never assigned by HandleStructMsg, so they keep
            /// their default values.
            /// </summary>
            public byte                                 ucLevel22222;
            public byte                                 ucSell;
            public byte                                 ucBox;
            public string                               szName;
            public string                               szFriendRemark;
            public int                                  nStatus;
        }
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        /// enum
        public enum actionType
        {
            /// <summary>
            /// Only 12, 13, 15, 16, 17 and 19 are handled. Replies with 14, 18, 21 or 22 are still
            /// copied into msg, but nothing is passed on.
            /// </summary>
            _FRIEND_ONLINE             = 12,        // 朋友上线

            _FRIEND_OFFLINE            = 13,        // 朋友下线

            _FRIEND_BREAK              = 14,        // 朋友离婚

            _FRIEND_GETINFO            = 15,        // 请求信息

            _ENEMY_ONLINE              = 16,        // 仇家上线

            _ENEMY_OFFLINE             = 17,        // 仇家下线

            _ENEMY_DEL                 = 18,        // 删除仇家

            _ENEMY_ADD                 = 19,        // 添加仇家

            _FRIEND_REFUSE             = 21,        // 屏蔽消息

            _FRIEND_MODIFY_REMARK      = 22,        // 修改备注
        };
        //---------------------------------------------------------------------

        public static void RegisterHandler()
        {
            // Decodes _CppMsg_GameServer_FRIEND messages as CppMsgFriend and routes them to
            // HandleStructMsg.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgFriend>((int)CppMsgId._CppMsg_GameServer_FRIEND, HandleStructMsg);
        }

        /// 从客户端消息队列取出消息后的操作
        static private void HandleStructMsg(CppMsgFriend msgprotobuf)
        {
            try
            {
                GameManager gameManager = Singleton<GameManager>.Instance;
                msg.idFriend = msgprotobuf.idFriend;
                msg.dwLookFace = msgprotobuf.dwLookFace;
                // The byte casts keep only the low 8 bits, so 300 would become 44. Every action
                // value in actionType is below 256.
                msg.ucAction = (byte)msgprotobuf.ucAction;
                msg.ucOnlineFlag = (byte)msgprotobuf.ucOnlineFlag;
                msg.ucLevel = (byte)msgprotobuf.ucLevel;
                msg.ucBox = (byte)msgprotobuf.ucBox;
                msg.szName = StringEncodingConvert.GetUniStr(msgprotobuf.szName);
                msg.szFriendRemark = StringEncodingConvert.GetUniStr(msgprotobuf.szFriendRemark);
                // Friend online and offline both go to the same UpdateOnlineFlag call, which has
                // to read the state from ucOnlineFlag. The enemy calls are told the state by an
                // explicit bool instead.
                if (msg.ucAction == (byte)actionType._FRIEND_GETINFO)
                {
                    gameManager.friendData.AddData(msg);
                }
                else if (msg.ucAction == (byte)actionType._FRIEND_ONLINE ||
                    msg.ucAction == (byte)actionType._FRIEND_OFFLINE)
                {
                    gameManager.friendData.UpdateOnlineFlag(msg);
                }
                else if (msg.ucAction == (byte)actionType._ENEMY_ADD)
                {
                    gameManager.enemyData.AddData(msg);
                }
                else if (msg.ucAction == (byte)actionType._ENEMY_ONLINE)
                {
                    gameManager.enemyData.UpdateOnlineFlag(msg, true);
                }
                else if (msg.ucAction == (byte)actionType._ENEMY_OFFLINE)
                {
                    gameManager.enemyData.UpdateOnlineFlag(msg, false);
                }
            }
            catch (System.Exception e)
            {
                // The exception is logged and not rethrown, so a bad message leaves msg partly
                // updated and processing continues.
                LogModule.Error("MsgFriend HandleStructMsg, Exception:{0}, StackTrace:{1}", e.Message, e.StackTrace);
            }
        }
    }
}
