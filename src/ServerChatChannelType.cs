/// <summary>
/// 服务器聊天频道 (CppMsgTalk.unTxtAttribute). 2001 (private, MsgTalk.SendMsg) and 2110
/// (offline leave-word, MsgName.SendMsg) are fixed by the files; friend, syndicate and system
/// take 2009, 2004 and 2005, the other channels MsgTalk shows, in the order both files list them.
/// </summary>
public enum ServerChatChannelType
{
    _TXTATR_NONE = 0,
    _TXTATR_PRIVATE = 2001,
    _TXTATR_SYNDICATE = 2004,
    _TXTATR_SYSTEM = 2005,
    _TXTATR_FRIEND = 2009,
    _TXTATR_LEAVEWORD = 2110,
}
