/// <summary>
/// Prefab paths of the dialogs DialogManager keeps.
/// </summary>
public static class DialogConst
{
    public const string PATH_FRIENDCHATVIEW = "Prefab/GUI/SocialView/FriendChatView.prefab";
}
