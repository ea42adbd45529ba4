using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 聊天记录: the messages of each channel, the unposted world (pigeon) messages, and one private
/// history per conversation partner of each hero.
/// </summary>
public class ChatHistory : MonoBehaviour, IGameData
{
    /// <summary>
    /// The private messages between the hero userName and one partner, oldest first.
    /// </summary>
    public class ChatPrivateHistory
    {
        public string userName = string.Empty;
        public string playerName = string.Empty;
        public uint lookFace;
        public int unReadAmount;
        public List<ChatHistoryItem> chatPrivateHistory = new List<ChatHistoryItem>();
    }

    private Dictionary<ChatLogic.ChannelType, List<ChatHistoryItem>> m_ChannelHistories = new Dictionary<ChatLogic.ChannelType, List<ChatHistoryItem>>();
    private List<ChatHistoryItem> m_UnPostWorldChannel = new List<ChatHistoryItem>();
    private List<ChatPrivateHistory> m_ChatPrivateHistories = new List<ChatPrivateHistory>();

    /// <summary>
    /// Ordered by last message, the most recent conversation last.
    /// </summary>
    public List<ChatPrivateHistory> ChatPrivateHistories
    {
        get { return m_ChatPrivateHistories; }
    }

    public void GameInit()
    {
        GameReset();
    }

    public void GameReset()
    {
        m_ChannelHistories.Clear();
        m_UnPostWorldChannel.Clear();
        m_ChatPrivateHistories.Clear();
    }

    /// <summary>
    /// Unposted items go to the unposted world list, private items to the conversation with the
    /// other party (received ones count as unread), all others to their channel.
    /// </summary>
    public void AddChatHistoryItem(ChatHistoryItem item)
    {
        if (item == null)
        {
            return;
        }
        if (item.IsUnPost)
        {
            m_UnPostWorldChannel.Add(item);
            return;
        }
        if (item.ChannelType == ChatLogic.ChannelType.Private)
        {
            string playerName = item.IsMeSend ? item.ReceiverName : item.SenderName;
            ChatPrivateHistory history = FindPrivateHistory(playerName, item.AccountPlayerName);
            if (history == null)
            {
                history = new ChatPrivateHistory();
                history.userName = item.AccountPlayerName;
                history.playerName = playerName;
            }
            else
            {
                m_ChatPrivateHistories.Remove(history);
            }
            m_ChatPrivateHistories.Add(history);
            history.chatPrivateHistory.Add(item);
            if (!item.IsMeSend)
            {
                history.lookFace = item.LookFace;
                history.unReadAmount++;
            }
            return;
        }
        GetChannelList(item.ChannelType).Add(item);
    }

    public List<ChatHistoryItem> GetChatHistoryByChannel(ChatLogic.ChannelType type)
    {
        return GetChannelList(type);
    }

    public List<ChatHistoryItem> GetChatUnPostWorldChannel()
    {
        return m_UnPostWorldChannel;
    }

    public void ClearWorldChannelMsg()
    {
        GetChannelList(ChatLogic.ChannelType.World).Clear();
    }

    public void ClearUnPostPigeonMsg()
    {
        m_UnPostWorldChannel.Clear();
    }

    /// <summary>
    /// Null when the current hero has no conversation with playerName.
    /// </summary>
    public List<ChatHistoryItem> GetPrivateRecordByPlayerName(string playerName)
    {
        ChatPrivateHistory history = FindPrivateHistory(playerName, Singleton<GameManager>.Instance.heroDataPool.HeroName);
        if (history == null)
        {
            return null;
        }
        return history.chatPrivateHistory;
    }

    public int GetUnReadAmountPrivateChannelMsg(string playerName)
    {
        ChatPrivateHistory history = FindPrivateHistory(playerName, Singleton<GameManager>.Instance.heroDataPool.HeroName);
        if (history == null)
        {
            return 0;
        }
        return history.unReadAmount;
    }

    public void ClearUnReadAmountPrivateChannelMsg(string playerName)
    {
        ChatPrivateHistory history = FindPrivateHistory(playerName, Singleton<GameManager>.Instance.heroDataPool.HeroName);
        if (history != null)
        {
            history.unReadAmount = 0;
        }
    }

    private ChatPrivateHistory FindPrivateHistory(string playerName, string userName)
    {
        return m_ChatPrivateHistories.Find(item => item.playerName == playerName && item.userName == userName);
    }

    private List<ChatHistoryItem> GetChannelList(ChatLogic.ChannelType type)
    {
        List<ChatHistoryItem> list = null;
        if (!m_ChannelHistories.TryGetValue(type, out list))
        {
            list = new List<ChatHistoryItem>();
            m_ChannelHistories.Add(type, list);
        }
        return list;
    }
}
