/*
 * Turns a numeric login error code, received as text, into a player-facing message from the string
 * table held by GameContents. The text is parsed to an int and matched against two code sets: the
 * local GameLoginErrorCode values and the EM_LoginErrorCode values from Network. Some cases return
 * only the message, some add the code in parentheses, and anything unmatched gets a generic
 * message followed by the raw code.
 */
using Network;
namespace GameLogic.Login
{
    public class TranslateLoginGameErrorCode
    {
        /// <summary>
        /// Members without an explicit value count up from the one before. NOT_BIND is 12, so
        /// INVALID is 13, BOX_ACCOUNT_GONE 14 and CHECKING_SECTOKEN 15. Then 16 is skipped because
        /// NO_SUCH_GAME_SERVER is set to 17, which makes GAMESERVER_BUSY 22.
        /// </summary>
        public enum GameLoginErrorCode
        {
            NOT_BIND = 12,	            //没有绑定账号
            INVALID,		            //无效
            BOX_ACCOUNT_GONE,		    //某被删除角色所在盒子的盒子账号在游戏盒子服务器上已经不存在
            CHECKING_SECTOKEN,          //正在验证sectoken
            NO_SUCH_GAME_SERVER = 17,	//游戏服务器列表没有所请求的服务器
            LOGINING_REQUEST_LATER,	    //正在登陆过程，请稍候再试
            FUNCTION_CLOSED,	        //游戏功能屏蔽，返回MsgLoginRetCmd::FUNCTION_CLOSED
            GAMELOCK_OPEN,              //请求创建角色时，MG_Proto_LoginReq::csPasswordgsPasswordd不对
            NOTCURRPASSPORT,			//不是当前令牌
            GAMESERVER_BUSY,            // 游戏服务器负载过重 
        };

        /// <summary>
        /// strErrorCode must be a decimal integer. int.Parse throws on null, non-numeric or
        /// out-of-range text, so no message is returned in those cases. C# requires case labels to
        /// be distinct constants, so none of the EM_LoginErrorCode values used below can equal a
        /// GameLoginErrorCode value.
        /// </summary>
        public static string TransLGErrorCode(string strErrorCode)
        {
            int dwErrorCode = int.Parse(strErrorCode);
            switch (dwErrorCode)
            {
                // Each GameLoginErrorCode case maps to a single string id and attaches no code.
                // For example, "20" parses to GAMELOCK_OPEN and returns string 10275 alone.
                case (int)GameLoginErrorCode.INVALID:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10176);
                    }
                case (int)GameLoginErrorCode.BOX_ACCOUNT_GONE:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10177);
                    }
                case (int)GameLoginErrorCode.CHECKING_SECTOKEN:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10178);
                    }
                case (int)GameLoginErrorCode.NO_SUCH_GAME_SERVER:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10250);
                    }
                case (int)GameLoginErrorCode.LOGINING_REQUEST_LATER:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10251);
                    }
                case (int)GameLoginErrorCode.FUNCTION_CLOSED:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10274);
                    }
                case (int)GameLoginErrorCode.GAMELOCK_OPEN:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10275);
                    }
                case (int)GameLoginErrorCode.NOTCURRPASSPORT:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10276);
                    }
                case (int)GameLoginErrorCode.GAMESERVER_BUSY:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10277);
                    }
                // Both online codes share one message. The original text is appended in
                // parentheses so the player can tell which code produced the shared message.
                case (int)EM_LoginErrorCode.LOGIN_USER_ONLINE:
                case (int)EM_LoginErrorCode.USER_ALREADY_ONLINE:
                    {//10020 用户已经在线
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10171) + "(" + strErrorCode + ")";
                    }
                case (int)EM_LoginErrorCode.LOGIN_BILING_LOCKED:
                    {
                        // 10021 计费锁定，不能使用该帐户登录 LOGIN_BILING_LOCKED
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10169);
                    }
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_USERFILE: //没有找到玩家存档信息(10011) 
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10172);
                    }
                // Seven verification codes collapse into one message. Each still carries its own
                // code in parentheses, taken from the unparsed input text.
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_ACCOUNT:  //用户身份验证错误(10012)
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_SERVER: //游戏服务器错误(10022)
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_OPENID: //OpenID错误, (openid为非空时判断, 长度是否小于等于32)(10024)
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_OPENKEY:  //验证票据失效(10025)
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_PROFILE: //玩家Profile信息错误(10026)
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_LOGINSVR: //登陆服错误(10027)
                case (int)EM_LoginErrorCode.LOGIN_VERIFY_DIRSVR: //目录服错误(10028)
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10173) + "(" + strErrorCode + ")";
                    }
                // The two access-denied codes share message 10174, with the code appended in
                // parentheses.
                case (int)EM_LoginErrorCode.LOGIN_DENY_ACCESS:
                case (int)EM_LoginErrorCode.LOGIN_DENY_LOGIN://登陆(10030)与游戏服务器(10031)访问受限
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10174) + "(" + strErrorCode + ")";
                    }
                // NOT_BIND from the local enum and MAX from EM_LoginErrorCode share one message,
                // and no code is appended.
                case (int)GameLoginErrorCode.NOT_BIND:
                case (int)EM_LoginErrorCode.MAX: //内部错误(10976)
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10175);
                    }
                // Any value matched by no case above gets the generic message 10013 with the raw
                // input text appended directly, without parentheses.
                default:
                    {
                        return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
                    }
            }

        }
    }
}
