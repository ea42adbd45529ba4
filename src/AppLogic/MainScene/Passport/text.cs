/*
 * Text ids for the passport screens. The uint base type matches StrDef's uint stringID, so a
 * member converts straight to a lookup key. Entries whose note names {0} expect exactly one format
 * argument when shown.
 */
namespace AppLogic.MainScene.Passport
{
    /// <summary>
    /// 通行证界面用到的提示文字id(strDefConfig). 与解绑验证码界面(GuiPassportUnbind)同一位置的文字共用它的id
    /// </summary>
    public enum text : uint
    {
        COMMON_TIP_PLEASE_WAIT = 10012,         // 等待框的第二行
        PASSPORT_INPUTPHONECODE = 10080,        // 没有输入验证码
        PASSPORT_PHONECODEERROR = 10081,        // 验证码格式不对
        PASSPORT_CHECK_INPUT = 10082,
        PASSPORT_SEND_VERICODE_AGAIN = 10085,   // {0}: 秒数
        PASSPORT_GET_VERIFY_CODE = 10086,
        PASSPORT_WAITING = 10090,
        COMMON_TIP_SUCCESS = 10421,
        COMMON_YES = 10422,
        COMMON_NO = 10423,
        PASSPORT_VERIFY_FAIL_TIP = 10426,       // {0}: 失败的说明
        PASSPORT_SEND_VERICODE_SUCC = 10427,    // {0}: 手机号
        PASSPORT_SEND_VERICODE_FAIL = 10428,    // {0}: 失败的说明
        PASSPORT_SET_CURR_REMOTE = 10429,
        PASSPORT_DELETE_TIP = 10430,
        PASSPORT_DELETING = 10431,
        PASSPORT_DELETE_FAIL = 10432,           // {0}: 失败的说明
        PASSPORT_DELETE_FAIL_TIP = 10433,       // {0}: 失败的说明
    }
}
