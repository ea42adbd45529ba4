namespace GameLogic.LogicObj
{
    /// <summary>
    /// SocialDataBase.type: 0 好友 (1 仇人, 2 黑名单 per its comment).
    /// </summary>
    public enum SocialType
    {
        Friend = 0,
    }
}
