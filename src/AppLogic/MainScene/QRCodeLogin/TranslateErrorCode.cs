/*
 * Turns numeric error codes, received as strings, into display text from the string table held by
 * GameContents. Each enum lists the codes for one of two flows, and each static method switches on
 * one of them. The same number can therefore mean different things: 14 is TIME_OUT for a login but
 * NOT_BIND for a confirm. Both methods parse with int.Parse, which throws on null or non-numeric
 * input. An unknown code is logged as a warning and answered with string 10013 followed by the raw
 * code.
 */
using UnityEngine;

namespace AppLogic.MainScene.QRCodeLogin
{
    class TranslateErrorCode
    {
        /// <summary>
        /// 描述:
        /// 二维码登陆错误类型
        /// 验证二维码，这个是直接登陆(原来是手机获取游戏中的二维码 后来改为游戏中心获取账户二维码再 也有的测试号是老的，所以都得实现)
        /// 
        /// <br/>No_Bind                = 12; //未绑定账号
        /// <br/>No_Exit                = 13; //二维码无效
        /// <br/>No_Ticket              = 14; //超时
        /// <br/>No_Match               = 15; //验证码错
        /// <br/>Order_later            = 16; //请稍候
        /// <br/>Function_Close
        /// <br/>Game_Lock
        /// 
        /// <br/>See Also: CppErrMsg.ErrMsgDefine
        /// </summary>
        public enum QrCodeLoginErrCode
        {
            /// <summary>
            /// The method compares the parsed integer against these values 12 to 18 through (int)
            /// casts, so changing a number here changes which message that code gets.
            /// </summary>
            NOT_BIND = 12,
            INVALID = 13,
            TIME_OUT = 14,
            WRONG_QRCODE = 15,
            REQUEST_LATER = 16,
            FUNCTION_CLOSED = 17,
            GAMELOCK_OPEN = 18,
        };
        /// <summary>
        /// 二维码登陆确认错误类型
        /// 本地间存储的二维码，需要验证（这是 android做的）验证玩家是否可以登陆
        ///
        /// <br/>ErrCode_InvalidQCode  = 11 //请重新扫描
        /// <br/>ErrCode_NoToken       = 12 //\未登录
        /// <br/>ErrCode_NoBind        = 14; //未绑手机
        /// <br/>ErrCode_Captcha       = 15; //手机验证码错
        /// <br/>Order_later           = 16; //请稍候
        /// </summary>
        public enum QrCodeConfirmErrCode
        {
            /// <summary>
            /// These values differ from the login enum for the same names: TIME_OUT is 11 here and
            /// 14 there. No member has the value 13 or 17, so those codes fall to the default
            /// message.
            /// </summary>
            TIME_OUT = 11,
            WRONG_QRCODE = 12,
            NOT_BIND = 14,
            INVALID = 15,
            REQUEST_LATER = 16,
            FUNCTION_CLOSED = 18,
            GAMELOCK_OPEN = 19,
        };
        /// <summary>
        /// 翻译二维码登陆错误
        /// </summary>
        /// <param name="strErrorCode"></param>
        /// <returns></returns>
        public static string TranslateQrCodeLoginErrCode(string strErrorCode)
        {
            int code = int.Parse(strErrorCode);
            switch (code)
            {
                case (int)QrCodeLoginErrCode.NOT_BIND:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10233);
                case (int)QrCodeLoginErrCode.INVALID:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10234);
                case (int)QrCodeLoginErrCode.TIME_OUT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10235);
                case (int)QrCodeLoginErrCode.WRONG_QRCODE:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10236);
                case (int)QrCodeLoginErrCode.REQUEST_LATER:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10246);
                case (int)QrCodeLoginErrCode.FUNCTION_CLOSED:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10272);
                case (int)QrCodeLoginErrCode.GAMELOCK_OPEN:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10273);
                default:
                    // Example: "42" parses to 42 and matches no case, so a warning is logged and
                    // the result is string 10013 with "42" appended, leaving the raw code visible
                    // to the user.
                    LogModule.Warn("TranslateQrCodeLoginErrCode:{0}", code);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }
        /// <summary>
        /// 翻译二维码登陆确认错误
        /// </summary>
        /// <param name="strErrorCode"></param>
        /// <returns></returns>
        public static string TranslateQrCodeConfirmErrCode(string strErrorCode)
        {
            int code = int.Parse(strErrorCode);
            switch (code)
            {
                // Strings 10242 and 10243 are used only by the confirm path; every other case here
                // shares its string with the login path.
                case (int)QrCodeConfirmErrCode.TIME_OUT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10242);
                case (int)QrCodeConfirmErrCode.WRONG_QRCODE:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10243);
                // The numbers differ but the text is the same: confirm codes 14 and 15 reuse
                // strings 10233 and 10234, which login codes 12 and 13 also return.
                case (int)QrCodeConfirmErrCode.NOT_BIND:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10233);
                case (int)QrCodeConfirmErrCode.INVALID:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10234);
                case (int)QrCodeConfirmErrCode.REQUEST_LATER:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10246);
                case (int)QrCodeConfirmErrCode.FUNCTION_CLOSED:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10272);
                case (int)QrCodeConfirmErrCode.GAMELOCK_OPEN:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10273);
                default:
                    LogModule.Warn("TranslateQrCodeConfirmErrCode:{0}", code);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }
    }
}
