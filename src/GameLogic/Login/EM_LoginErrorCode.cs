namespace GameLogic.Login
{
    /// <summary>
    /// 登陆服务器错误码, values from the comments in TranslateLoginGameErrorCode. USER_ALREADY_ONLINE
    /// shares the 10020 text there but needs its own value; 10023 is a plain pick.
    /// </summary>
    public enum EM_LoginErrorCode
    {
        LOGIN_VERIFY_USERFILE = 10011,
        LOGIN_VERIFY_ACCOUNT = 10012,
        LOGIN_USER_ONLINE = 10020,
        LOGIN_BILING_LOCKED = 10021,
        LOGIN_VERIFY_SERVER = 10022,
        USER_ALREADY_ONLINE = 10023,
        LOGIN_VERIFY_OPENID = 10024,
        LOGIN_VERIFY_OPENKEY = 10025,
        LOGIN_VERIFY_PROFILE = 10026,
        LOGIN_VERIFY_LOGINSVR = 10027,
        LOGIN_VERIFY_DIRSVR = 10028,
        LOGIN_DENY_ACCESS = 10030,
        LOGIN_DENY_LOGIN = 10031,
        MAX = 10976,
    }
}
