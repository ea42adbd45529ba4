namespace CppMsg
{
    /// <summary>
    /// 盒子服务器协议的子类型, 由C++转给C#时的消息号是ProtocolOffset + 子类型.
    /// C++把这两条通知放在CppMsgId里的号上(扫码登录结果, 通行证被踢出), 所以偏移为0, 子类型取那两个号
    /// </summary>
    public enum enMsgType
    {
        ProtocolOffset = 0,
        MSG_TYPE_COWBY_SUB_KICK_BIND = (int)CppInterface.CppMsgId.PassportKickBind,
        MSG_TYPE_COWBOY_SUB_REFRESH_SECOND_PASSPORT_STATE = (int)CppInterface.CppMsgId.QrCodeLoginResult,
    }
}
