/*
 * Turns numeric error codes into display text from the string config, for login replies and for
 * verification-code requests. Known codes map to fixed string ids. Any other code is logged as a
 * warning and shown as the generic text with id 10013, followed by the code itself. The two enums
 * reuse the numbers 11 to 13 with different meanings, so each code must go to its own translator.
 */
namespace AppLogic.MainScene
{
    internal class LoginErrorCodeTranslate
    {
        /// <summary>
        /// 将登录返回的错误编码 翻译为 字符串格式的错误信息，便于显示
        /// </summary>
        public static string TranslateLoginErrorCode(string strErrorCode)
        {
            // Int32.Parse throws on null, non-numeric or out-of-range text, and nothing here
            // catches it, so the exception reaches the caller.
            int iVal = System.Int32.Parse(strErrorCode);

            // Casting an int to an enum never fails, so an undefined value such as 99 just falls
            // through to the default branch.
            LoginErrorCode iErrorCode = (LoginErrorCode)iVal;
            switch (iErrorCode)
            {
                case LoginErrorCode.WRONG_VERICODE:
                    return GameContents.Instance.strDefConfig.GetStrById(10031);
                case LoginErrorCode.RELOGIN:
                    return GameContents.Instance.strDefConfig.GetStrById(10032);
                case LoginErrorCode.INVALID_CODE:
                    return GameContents.Instance.strDefConfig.GetStrById(10033);
                default:
                    LogModule.Warn("TranslateLoginErrorCode:{0}", iVal);
                    // The raw string is appended, not the parsed number. For input "007", the log
                    // shows 7 while the text ends in "007".
                    return GameContents.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        /// <summary>
        /// 将请求验证码错误码 翻译为 字符串格式的错误信息，便于显示
        /// </summary>
        /// <param name="nErrorCode"></param>
        /// <returns></returns>
        public static string TranslateReqVeriCodeErrorCode(int nErrorCode)
        {
            // Same cast rule as in the login translator: any unlisted int, such as 0 or 15, goes
            // to the default branch.
            ReqVeriCodeErrorCode iErrorCode = (ReqVeriCodeErrorCode)nErrorCode;
            switch (iErrorCode)
            {
                case ReqVeriCodeErrorCode.REQUEST_FREQUENT:
                    return GameContents.Instance.strDefConfig.GetStrById(10022);
                case ReqVeriCodeErrorCode.MORE_THAN_LIMIT:
                    return GameContents.Instance.strDefConfig.GetStrById(10023);
                case ReqVeriCodeErrorCode.ErrCode_WRONG_PNONENO:
                    return GameContents.Instance.strDefConfig.GetStrById(10021);
                case ReqVeriCodeErrorCode.NOT_QUALIFIED:
                    return GameContents.Instance.strDefConfig.GetStrById(10016);
                default:
                    LogModule.Warn("TranslateReqVeriCodeErrorCode:{0}", nErrorCode);
                    return GameContents.Instance.strDefConfig.GetStrById(10013) + nErrorCode;
            }
        }

        /// <summary>
        /// Only values 11 to 14 get specific messages. Here 13 means a wrong phone number, while in
        /// the login enum the same 13 means an invalid code.
        /// </summary>
        private enum ReqVeriCodeErrorCode : int
        {
            REQUEST_FREQUENT = 11,
            MORE_THAN_LIMIT = 12,
            ErrCode_WRONG_PNONENO = 13,
            NOT_QUALIFIED = 14,
        }

        /// <summary>
        /// 错误编码
        /// </summary>
        private enum LoginErrorCode : int
        {
            /// <summary>
            /// 错误的手机验证码
            /// </summary>
            WRONG_VERICODE = 11,
            /// <summary>
            /// 重复登录
            /// </summary>
            RELOGIN = 12,
            /// <summary>
            /// 非法验证码
            /// </summary>
            INVALID_CODE = 13,
        }
    }
}
