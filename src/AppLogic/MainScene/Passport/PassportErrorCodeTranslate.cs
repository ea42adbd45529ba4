/*
 * Turns numeric error-code strings for passport operations (login, requesting and checking
 * verification codes, unbinding, changing the default passport) into display text. Each static
 * method parses the string to an int and switches on the values of its own private enum. A match
 * returns the configured string with that id from the shared
 * Singleton<GameContents>.Instance.strDefConfig table. An unmatched code logs a warning and
 * returns the generic string 10013 followed by the raw code text.
 */
using UnityEngine;

namespace AppLogic.MainScene.Passport
{
    class PassportErrorCodeTranslate
    {
        /// <summary>
        /// The same number means different things in different operations, so each operation has
        /// its own enum, and every enum starts numbering at 11.
        /// </summary>
        enum PassportLoginErrorCode
        {
            WRONG_TOKEN = 11,
            OVER_MAX_COUNT = 12,
            ALREADY_BINDING = 13,
        }

        /// <summary>
        /// Codes 11 to 14 map to string ids 10096 to 10099 in TranslateReqVeriCodeErrorCode, so
        /// "13" returns string 10098.
        /// </summary>
        enum ReqCodeCheckErrorCode
        {
            VERICODE_FREQUENT = 11,
            VERICODE_MORE_THAN_LIMIT = 12,
            NO_SECURITY_PHONE = 13,
            NOT_AUTHED = 14,
        }

        enum VeriCodeCheckErrorCode
        {
            WRONG_CODE = 11,
        }

        enum UnBindPassportErrCode
        {
            NOT_BIND = 11,
        }

        enum CheckUnBindVericodeErrCode
        {
            WRONG_CODE = 11,
            TIME_OUT = 12,
        }

        /// <summary>
        /// Same names and values as ReqCodeCheckErrorCode, but kept apart because the unbind flow
        /// maps them to a different id range, 10121 to 10124.
        /// </summary>
        enum ReqUnBindVericodeErrCode
        {
            VERICODE_FREQUENT = 11,
            VERICODE_MORE_THAN_LIMIT = 12,
            NO_SECURITY_PHONE = 13,
            NOT_AUTHED = 14,
        }

        enum ChangeDefaultPassportErrCode
        {
            NOT_BIND = 11,
            INVALID = 12,
        }

        /// <summary>
        /// Only 11 and 12 have their own text here; any other value, 13 included, reaches the
        /// default branch.
        /// </summary>
        public static string TranslatePassportLoginErrorCode(string strErrorCode)
        {
            // int.Parse throws on null, non-numeric or out-of-range text, and the exception
            // reaches the caller with no fallback string, so callers must pass a numeric code.
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)PassportLoginErrorCode.WRONG_TOKEN:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10068);
                case (int)PassportLoginErrorCode.OVER_MAX_COUNT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10069);
                // The warning logs the parsed number while the returned text appends the original
                // string, so "0099" logs 99 but displays "0099".
                default:
                    LogModule.Warn("TranslatePassportLoginErrorCode:{0}", nErrorCode);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        /// <summary>
        /// Only 11, a wrong code, has its own string, 10089.
        /// </summary>
        public static string TranslateVeriCodeCheckErrorCode(string strErrorCode)
        {
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)VeriCodeCheckErrorCode.WRONG_CODE:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10089);
                default:
                    LogModule.Warn("TranslateVeriCodeCheckErrorCode:{0}", nErrorCode);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        public static string TranslateReqVeriCodeErrorCode(string strErrorCode)
        {
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)ReqCodeCheckErrorCode.VERICODE_FREQUENT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10096);
                case (int)ReqCodeCheckErrorCode.VERICODE_MORE_THAN_LIMIT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10097);
                case (int)ReqCodeCheckErrorCode.NO_SECURITY_PHONE:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10098);
                case (int)ReqCodeCheckErrorCode.NOT_AUTHED:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10099);
                default:
                    LogModule.Warn("TranslateReqVeriCodeErrorCode:{0}", nErrorCode);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        /// <summary>
        /// Parses and falls back the same way as the other translators; only code 11 has its own
        /// string, 10111.
        /// </summary>
        public static string TranslateUnbindPassportError(string strErrorCode)
        {
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)UnBindPassportErrCode.NOT_BIND:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10111);
                default:
                    LogModule.Warn("TranslateUnbindPassportError:{0}", nErrorCode);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        /// <summary>
        /// Code 11 returns string 10117 and 12 returns string 10118, so "12" gives the time-out
        /// text.
        /// </summary>
        public static string TranslateCheckUnBindVericodeErrorCode(string strErrorCode)
        {
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)CheckUnBindVericodeErrCode.WRONG_CODE:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10117);
                case (int)CheckUnBindVericodeErrCode.TIME_OUT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10118);
                default:
                    LogModule.Warn("TranslateCheckUnBindVericodeErrorCode:{0}", nErrorCode);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        /// <summary>
        /// The case labels use ReqUnBindVericodeErrCode, so a change to ReqCodeCheckErrorCode does
        /// not affect this mapping.
        /// </summary>
        public static string TranslateReqUnbindVericodeErrorCode(string strErrorCode)
        {
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)ReqUnBindVericodeErrCode.VERICODE_FREQUENT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10121);
                case (int)ReqUnBindVericodeErrCode.VERICODE_MORE_THAN_LIMIT:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10122);
                case (int)ReqUnBindVericodeErrCode.NO_SECURITY_PHONE:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10123);
                case (int)ReqUnBindVericodeErrCode.NOT_AUTHED:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10124);
                default:
                    LogModule.Warn("TranslateReqUnbindVericodeErrorCode:{0}", nErrorCode);
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

        /// <summary>
        /// Code 11 returns string 10221 and 12 returns string 10222; for example, "12" returns
        /// string 10222.
        /// </summary>
        public static string TranslateChangeDefaultPassportErrCode(string strErrorCode)
        {
            int nErrorCode = int.Parse(strErrorCode);
            switch (nErrorCode)
            {
                case (int)ChangeDefaultPassportErrCode.NOT_BIND:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10221);
                case (int)ChangeDefaultPassportErrCode.INVALID:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10222);
                default:
                    LogModule.Warn("TranslateChangeDefaultPassportErrCode:{0}", nErrorCode);
                    // Every translator builds its fallback this way, so a caller can tell an
                    // unknown code from its text: string 10013 followed by the raw code.
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
            }
        }

    }
}
