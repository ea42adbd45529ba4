/// <summary>
/// Operation passed with MessageName.ShowChatPanel; only Ok opens the chat panel. Plain values:
/// nothing in the files fixes them.
/// </summary>
public enum SocialViewOperation
{
    Close = 0,
    Prestep = 1,
    Ok = 2,
}
