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

    /// <summary>
    /// 输入面板的发送: the text goes out on the stored channel to the stored receiver; once sent the
    /// input panel is emptied and closed.
    /// </summary>
    public void OnBtnSendMsg()
    {
        ushort channel = (ushort)ChatLogic.GetSvrChannelByClientChannel(m_SendMsgChannel);
        if (GUIChatPrivateMain.SendMsg(channel, m_SendMsgTarget, normalChildView.inputField.text.Trim()) == Network.StructMsg.MsgTalk.SendMsgError.Sucess)
        {
            normalChildView.inputField.text = "";
            normalChildView.ShowInputPanel(false);
        }
    }
}
