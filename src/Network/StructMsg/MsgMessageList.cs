/*
 * Turns a paged server list of unposted world-chat messages into chat history entries. The handler
 * registered under id 1128 first clears the pending list when the amount or index is zero. It then
 * converts each entry's name and words to Unicode strings and takes the sender id out of the text
 * header. Each item is stored, and finally the page number is broadcast to the UI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;


using CppInterface;
using GameLogic;

namespace Network.StructMsg
{
    class MsgMessageList
    {
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgMessageList>(
                1128, HandleStructMsg);
        }


        private static void HandleStructMsg(CppMsg.CppMsgMessageList pProtobufMsg)
        {
            Debug.Log("MsgMessageList");
            // An amount of zero means nothing is pending: the list is cleared and no UI broadcast
            // happens.
            if (pProtobufMsg.usAmount == 0)
            {
                GameDataPool.Instance.chatHistory.ClearUnPostPigeonMsg();
                return;
            }
            // Index 0 starts a fresh list, so earlier items are dropped; later indices append to
            // what is already stored.
            if (pProtobufMsg.usIndex == 0)
            {
                GameDataPool.Instance.chatHistory.ClearUnPostPigeonMsg();
            }
            for (int i = 0; i < pProtobufMsg.tMessages.Count; ++i)
            {
                CppMsg.CppMsgMessageList_Message_t msgItem = pProtobufMsg.tMessages[i];

                string textMsg = StringEncodingConvert.GetUniStr(msgItem.szWords);
                ChatHistoryItem chatItem = new ChatHistoryItem();

                chatItem.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
                chatItem.ChannelType = ChatLogic.ChannelType.World;
                chatItem.SenderName = StringEncodingConvert.GetUniStr(msgItem.szName);
                chatItem.SenderGuid = msgItem.idUser;
                chatItem.IsUnPost = true;
                chatItem.Cost = msgItem.nAddition;
                // The words carry a header ending in "]>": for "ab123]>hi", idx is 5, guid 123
                // comes from characters 2–4, and ParseText gets "hi"; this guid overwrites the
                // idUser set above.
                int idx = textMsg.IndexOf("]>");
                ulong guid = Convert.ToUInt64(textMsg.Substring(2, idx - 2));
                chatItem.SenderGuid = guid;
                chatItem.ParseText(textMsg.Substring(idx + 2));

                GameDataPool.Instance.chatHistory.AddChatHistoryItem(chatItem);
            }

            MessageHelper.Broadcast<ushort>(MessageName.UI_RecvUnPostPigeonMsg, (ushort)pProtobufMsg.nPageNo);
        }
    }
}
