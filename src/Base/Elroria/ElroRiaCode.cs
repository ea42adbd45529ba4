namespace Base.Elroria
{
    /// <summary>
    /// 99通行证请求/返回包的包号(包头的ushort). 请求与返回成对, 出错时返回ERROR_CB
    /// </summary>
    public enum RuntimeCodeEnum : ushort
    {
        ERROR_CB = 0,
        RcLoginApp = 1,         // 客户端登录系统初始化
        RcLoginAppCB = 2,
        RcLogin = 3,            // 用户登录
        RcLoginCB = 4,
        RcCodeImage = 5,        // 获取验证码图片
        RcCodeImageCB = 6,
    }

    /// <summary>
    /// 返回包里的结果码
    /// </summary>
    public enum ResultCodeEnum : ushort
    {
        ReLoginAppCB = 1,       // 初始化成功
        ReLoginCB = 2,          // 登录成功
        ReCodeImageCB = 3,      // 取得验证码
        ReLogin_CheckCode_Error = 11,
        ReLogin_Need_Validate = 12,
        ReLogin_User_Not_Exist = 13,
    }
}
