namespace AppLogic.MainScene.SecretTool
{
    /// <summary>
    /// 登录闸门设置/解除的错误码(ErrorMsg.errcode). 与协议里已有的值一致: FAIL是1, NOT_BIND是11;
    /// 已经加锁的码协议里没有, 取在已有的11-13之后
    /// </summary>
    public enum MSG_ZONE_ERROR
    {
        ERR_ACC_LOCK_FAIL = 1,
        ERR_ACC_NOT_BINDED = 11,
        ERR_ACC_ALREADYLOCKED = 14,
    }
}
