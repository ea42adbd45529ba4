using UnityEngine;

/// <summary>
/// 聊天主视图 of the chat panel: the channel shown, and the channel and receiver of the next
/// message sent from its input panel.
/// </summary>
public class GUIChat : MonoBehaviour
{
    public GUIChatNormalChannel normalChildView;

    private ChatLogic.ChannelType m_ChannelFilter = ChatLogic.ChannelType.Normal;
    public ChatLogic.ChannelType ChannelFilter
    {
        get { return m_ChannelFilter; }
        set { m_ChannelFilter = value; }
    }

    private ChatLogic.ChannelType m_SendMsgChannel = ChatLogic.ChannelType.Normal;
    private string m_SendMsgTarget = string.Empty;

    public void SetSendMsgChannle(ChatLogic.ChannelType channel, string targetName)
    {
        m_SendMsgChannel = channel;
        m_SendMsgTarget = targetName;
    }
}
