/*
 * Lazily created singleton component that holds the chat channel enum and the last private message
 * target and text. It also offers static helpers that map channels to display names, color codes
 * and server channel values. UI events for inserting items or positions and for received messages
 * are sent through MessageHelper broadcasts.
 */
using UnityEngine;

/// <summary>
/// 聊天系统消息处理模块 ，所有消息收发均处理后分发，子界面不容许直接收发消息。
/// </summary>
public class ChatLogic : MonoBehaviour
{
    public static ChatLogic s_instance;
    public static ChatLogic Instance
    {
        get
        {
            // Creates a new GameObject on first use. It is not marked DontDestroyOnLoad, so a
            // scene load destroys it; Unity's null comparison then reports it as null and a fresh
            // instance is created.
            if (s_instance == null)
            {
                GameObject obj = new GameObject("ChatLogic");
                s_instance = obj.AddComponent<ChatLogic>();
            }
            return s_instance;
        }
    }

    //聊天频道定义
    public enum ChannelType
    {
        Normal = 0,
        System,
        Team,
        World,
        Firend,
        Private,
        Faction,
        /// <summary>
        /// Not a real channel; GetClientChannelBySvrChannel returns it for server channels it does
        /// not map.
        /// </summary>
        MaxCount
    }

    /// <summary>
    /// 最近一次留言密聊对象的名称.
    /// </summary>
    string m_LastTalkTarget = string.Empty;
    public string LastTalkTarget
    {
        get { return m_LastTalkTarget; }
        set { m_LastTalkTarget = value; }
    }
    /// <summary>
    /// 最近一次输入的留言内容
    /// </summary>
    string m_LasttTalkMsg = string.Empty;
    public string LasttTalkMsg
    {
        get { return m_LasttTalkMsg; }
        set { m_LasttTalkMsg = value; }
    }

    public void InsertItem(uint itemId)
    {
        MessageHelper.Broadcast(MessageName.UI_InsertItemToChatInfo, itemId);
    }

    public void InsertPos(string posInfo)
    {
        MessageHelper.Broadcast(MessageName.UI_InsertPositionToChatInfo, posInfo);
    }

    public static bool IsContainChatLink(string text)
    {
        return text.Contains("<a>") && text.Contains("</a>");
    }

    public static string GetLinkColor(ChatHistoryItem history, int index)
    {
        // The index and history arguments do not affect the result.
        return "[FFE401]";
    }

    public static string GetChannelName(ChannelType type)
    {
        switch (type)
        {
            case ChannelType.Normal:
                return "公聊";
            case ChannelType.Firend:
                return "好友";
            case ChannelType.Team:
                return "队伍";
            case ChannelType.World:
                return "世界";
            case ChannelType.Private:
                return "私聊";
            case ChannelType.System:
                return "系统";
            case ChannelType.Faction:
                return "军团";
        }
        // MaxCount and any unlisted value get an empty name.
        return "";
    }

    public static string GetChannelColor(ChatHistoryItem history)
    {
        switch (history.ChannelType)
        {
            case ChannelType.World:
                return "[FFFFFF]";
            case ChannelType.Team:
                return "[FB5FF9]";
            case ChannelType.Normal:
                return "[00CCFF]";
            case ChannelType.System:
                return "[6FF944]";
        }
        // Friend, Private and Faction have no color here and get an empty string.
        return string.Empty;
    }

    public void RecChatMsg(ChatHistoryItem historyItem)
    {
        // Private messages fire both broadcasts, the private one first.
        if (historyItem.ChannelType == ChannelType.Private)
        {
            MessageHelper.Broadcast(MessageName.UI_RecvPrivateMsg);
        }
        MessageHelper.Broadcast(MessageName.UI_RecvNormalMsg);
    }

    //==========================================================================
    public static ServerChatChannelType GetSvrChannelByClientChannel(ChannelType type)
    {
        // Normal, Team and World have no server mapping and become _TXTATR_NONE, so a round trip
        // through both mappings does not return them.
        switch (type)
        {
            case ChannelType.Firend:
                return ServerChatChannelType._TXTATR_FRIEND;
            case ChannelType.Faction:
                return ServerChatChannelType._TXTATR_SYNDICATE;
            case ChannelType.Private:
                return ServerChatChannelType._TXTATR_PRIVATE;
            case ChannelType.System:
                return ServerChatChannelType._TXTATR_SYSTEM;
            default:
                return ServerChatChannelType._TXTATR_NONE;
        }
    }

    public static ChannelType GetClientChannelBySvrChannel(ServerChatChannelType type)
    {
        switch (type)
        {
            case ServerChatChannelType._TXTATR_FRIEND:
                return ChannelType.Firend;
            case ServerChatChannelType._TXTATR_SYNDICATE:
                return ChannelType.Faction;
            case ServerChatChannelType._TXTATR_PRIVATE:
            // Offline messages (leave-word) are shown in the private channel.
            case ServerChatChannelType._TXTATR_LEAVEWORD:
                return ChannelType.Private;
            case ServerChatChannelType._TXTATR_SYSTEM:
                return ChannelType.System;
            default:
                return ChannelType.MaxCount;
        }
    }

    public static bool isContainEmojiCharacter(string text)
    {
        // Returns true as soon as one character falls outside the set accepted by
        // isEmojiCharacter; empty text gives false, and null text throws.
        if (text.Length == 0)
        {
            return false;
        }
        char[] charArr = text.ToCharArray(0, text.Length);
        foreach (char c in charArr)
        {
            if (!isEmojiCharacter(c))
            {
                return true;
            }
        }
        return false;
    }

    public static bool isEmojiCharacter(char codePoint)
    {
        // Accepts NUL, tab, LF, CR, 0x20–0xD7FF and 0xE000–0xFFFD. UTF-16 surrogate halves
        // (0xD800–0xDFFF) fail, so any character outside the Basic Multilingual Plane, such as
        // most emoji, fails here.
        return (codePoint == 0x0) || (codePoint == 0x9) || (codePoint == 0xA) || (codePoint == 0xD)
                || ((codePoint >= 0x20) && (codePoint <= 0xD7FF)) || ((codePoint >= 0xE000) && (codePoint <= 0xFFFD));
    }
}
