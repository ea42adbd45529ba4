/*
 * Runs a passport login in three steps against a binary HTTP endpoint, each on its own background
 * thread: a handshake, the credential login, and fetching a fresh check-code image. Each Start
 * method sets a running flag and starts a thread. The caller polls the matching Is…Running
 * property until it turns false, then reads the result flag, ResultMsg, IsException and
 * checkCodeImageBytes. LoginInit must succeed first, because it stores the session id and key that
 * LoginSite and GetCheckCode use to sign and encrypt. All three steps write the same message,
 * exception, image and session fields, so if two run at once, the later write wins.
 */
using System;
using System.Text;
using System.Threading;
namespace Base.Elroria
{
    public class ElroRiaLogin : Singleton<ElroRiaLogin>
    {
        /// <summary>
        /// Ends the handshake signature and decrypts the key returned by LoginInit; later requests
        /// use that returned key instead.
        /// </summary>
        private const string desKeyDefault = "CHANGEME";
        /// <summary>
        /// Sent as a 2-byte field in every request and included as decimal text in every signature.
        /// </summary>
        private ushort m_nSiteFlag = 1616;
        /// <summary>
        /// Sent only in the LoginSite body, right after the register-type byte.
        /// </summary>
        private ushort m_nBusinessCode = 1616;
        /// <summary>
        /// Charset handed to Std_Encrypt_MD5 when hashing signature strings.
        /// </summary>
        private string m_StrMd5CharSet = "utf-8";
        /// <summary>
        /// True when the last operation threw; LoginInit and LoginSite then set ResultMsg to
        /// "Exception:" plus the exception message.
        /// </summary>
        private bool m_BIsException = false;

        //加载后主界面系统初始化
        private bool m_BIsLoginInitThreadRunning = false; //主界面登录系统指定程是否在运行中，检查目前登录初始化的状态
        /// <summary>
        /// True only after a handshake reply with the success code; every other outcome, including
        /// an exception, ends false.
        /// </summary>
        private bool m_BLoginInitResult = false; //初始化返还结果
        public bool IsException { get { return m_BIsException; } }
        /// <summary>
        /// Image from the latest reply; each operation resets it to null first, so null means the
        /// last reply carried no image.
        /// </summary>
        public byte[] checkCodeImageBytes { get { return m_ArrBytesCheckCodeImage; } }

        public bool LoginInitResult
        {
            get { return m_BLoginInitResult; }
        }
        public bool IsLoginInitThreadRunning
        {
            get { return m_BIsLoginInitThreadRunning; }
        }



        /// <summary>
        /// The flag is set before the thread starts, so a poll made right after this call already
        /// sees the work in progress. LoginInit clears it on every exit path.
        /// </summary>
        public void StartInitLoginThread()
        {
            m_BIsLoginInitThreadRunning = true;
            Thread t = new Thread(new ParameterizedThreadStart(InitLoginThread));
            t.Start(this);
        }

        /// <summary>
        /// The argument is ignored; the work runs on Singleton&lt;ElroRiaLogin&gt;.Instance.
        /// </summary>
        protected static void InitLoginThread(object me)
        {
            Singleton<ElroRiaLogin>.Instance.LoginInit();
        }

        //用户登录
        private bool m_BIsPassportLoginThreadRunning = false;
        private bool m_BPassportLoginResult = false; //用户登录指定程序的返还结果
        private string m_StrUserName = null;      //登录用户名
        private string m_StrPassword = null;    //密码
        private string m_StrLoginCheckCode = null; //验证码

        public bool PassportLoginResult
        {
            get { return m_BPassportLoginResult; }
        }
        public bool IsPassportLoginThreadRunning
        {
            get { return m_BIsPassportLoginThreadRunning; }
        }
        /// <summary>
        /// A thread entry takes only one object, so the credentials are stored in fields and read
        /// back from the instance passed to Start.
        /// </summary>
        public void StartPassportLoginThread(string strUserName, string strPassword, string strLoginCheckCode)
        {
            m_StrUserName = strUserName;
            m_StrPassword = strPassword;
            m_StrLoginCheckCode = strLoginCheckCode;
            m_BIsPassportLoginThreadRunning = true;
            Thread t = new Thread(new ParameterizedThreadStart(PassportLoginThread));
            t.Start(this);
        }
        /// <summary>
        /// The credentials come from the object passed in, while LoginSite runs on
        /// Singleton&lt;ElroRiaLogin&gt;.Instance.
        /// </summary>
        protected static void PassportLoginThread(object me)
        {
            ElroRiaLogin o = me as ElroRiaLogin;
            if (o != null)
            {
                Singleton<ElroRiaLogin>.Instance.LoginSite(o.m_StrUserName, o.m_StrPassword, o.m_StrLoginCheckCode);
            }
        }


        //获取验证码
        private bool m_BIsGetCheckCodeThreadRunning = false;
        private bool m_BGetCheckCodeResult = false;
        private byte[] m_ArrBytesCheckCodeImage = null;

        public bool GetCheckCodeResult
        {
            get { return m_BGetCheckCodeResult; }
        }
        public bool IsGetCheckCodeThreadRunning
        {
            get { return m_BIsGetCheckCodeThreadRunning; }
        }
        public void StartGetCheckCodeThread()
        {
            m_BIsGetCheckCodeThreadRunning = true;
            Thread t = new Thread(new ParameterizedThreadStart(GetCheckCodeThread));
            t.Start(this);
        }
        protected static void GetCheckCodeThread(object me)
        {
            Singleton<ElroRiaLogin>.Instance.GetCheckCode();
        }

        /// <summary>
        /// Reads the endpoint from the common config, from the Debug_99PasportUrl key when
        /// AppManager is in debug mode and from 99PasportUrl otherwise.
        /// </summary>
        private string ServerUrl
        {
            get
            {
                if (Singleton<AppManager>.Instance.IsDebug)
                {
                    return Singleton<GameContents>.Instance.commonConfig.GetStrValue("Debug_99PasportUrl");
                }
                return Singleton<GameContents>.Instance.commonConfig.GetStrValue("99PasportUrl");
            }
        }
        /// <summary>
        /// Decrypted key from the handshake. LoginSite encrypts credentials and decrypts the reply
        /// message with it, and both LoginSite and GetCheckCode end their signature strings with
        /// it.
        /// </summary>
        private string _desKey;
        /// <summary>
        /// Session id from the latest successful reply, 8 characters as read from the server; empty
        /// during the handshake.
        /// </summary>
        private string _sessionId;

        private string m_StrResultMsg;
        public string ResultMsg { get { return m_StrResultMsg; } }

        private byte[] Request(byte[] requestData)
        {
            return Acount99ReqHelper.Request(ServerUrl, requestData);
        }


        /// <summary>
        /// The request is a 17-byte header followed by the signature's UTF-8 bytes. The header is
        /// the 2-byte code, 4-byte timestamp, 8 zero bytes for the still-empty session id, 2-byte
        /// site flag and 1-byte register type, with integers in the byte order BitConverter uses.
        /// </summary>
        public void LoginInit()
       {
            
            try
            {
                m_ArrBytesCheckCodeImage = null;
                RuntimeCodeEnum codeEnum = RuntimeCodeEnum.RcLoginApp; //请求客户端登录系统初始化
                System.DateTime t_DateTime = System.DateTime.Now;
                // Seconds since the Unix epoch in UTC, cut to uint; the same value goes into the
                // signature as decimal text and into the body as 4 bytes.
                var timeSpan = t_DateTime.ToUniversalTime() - new DateTime(1970, 1, 1);
                uint nTimeStamp = (uint)timeSpan.TotalSeconds;
                _sessionId = string.Empty;//第一次为空，后面请求会用到得到的sessionId
                byte nRegisterType = 1;
                // Values are joined with no separators, so the server must rebuild exactly this
                // string. The empty session id adds nothing here, while the body still carries 8
                // zero bytes in its place.
                string strMd5 = string.Format("{0}{1}{2}{3}{4}{5}", (ushort)codeEnum, nTimeStamp, _sessionId, m_nSiteFlag, nRegisterType, desKeyDefault);
                strMd5 = PDesc.Std_Encrypt_MD5(strMd5, m_StrMd5CharSet).ToLower();

                byte[] codeEnumBytes = BitConverter.GetBytes(((UInt16)codeEnum));
                byte[] nTimeStampBytes = BitConverter.GetBytes(nTimeStamp);
                byte[] EmptyBytes = new byte[8];//sessionId
                byte[] nSiteFlag = BitConverter.GetBytes(m_nSiteFlag);
                byte[] nRegisterTypeBytes = new byte[1] { nRegisterType };
                byte[] md5_bytes = Encoding.UTF8.GetBytes(strMd5);
                byte[] _requestData = Acount99ReqHelper.GetRequestData(codeEnumBytes, nTimeStampBytes, EmptyBytes, nSiteFlag, nRegisterTypeBytes, md5_bytes);

                m_StrResultMsg = "";
                byte[] responseData = Request(_requestData);
                m_BIsException = false;
                // Replies of two bytes or fewer are not parsed and end with a false result and an
                // empty ResultMsg.
                if (responseData.Length > 2)
                {
                    int nIndex = 0;
                    ushort packageId = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                    if (packageId == (ushort)RuntimeCodeEnum.RcLoginAppCB)
                    {
                        // Reply layout: 2-byte packet id, 4-byte server time, 2-byte result code.
                        // On success these are followed by an 8-byte session id, a 2-byte key
                        // length, the encrypted key, a 2-byte image length and the image.
                        uint nServerTimeStamp = BitConverter.ToUInt32(responseData, nIndex); nIndex += 4;
                        ushort nValidateResult = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                        if ((ushort)ResultCodeEnum.ReLoginAppCB == nValidateResult)//请求成功，返回sessionID用于后面值得加密
                        {
                            _sessionId = Encoding.UTF8.GetString(responseData, nIndex, 8); nIndex += 8;
                            ushort nDataLen = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                            // Example: with a 24-byte key, the key spans offsets 18 to 41, the
                            // image length is read at 42, and image bytes start at 44.
                            string strPublicKey = Encoding.UTF8.GetString(responseData, nIndex, nDataLen);
                            // The returned key is decrypted with desKeyDefault, and the result
                            // serves all later requests.
                            _desKey = PDesc.Decrypt(strPublicKey, desKeyDefault);
                            nIndex += nDataLen;
                            ushort nImageDataLen = BitConverter.ToUInt16(responseData, nIndex);
                            // A zero length leaves the image null. A declared length longer than
                            // the remaining bytes throws an index exception, which the catch below
                            // records.
                            if (nImageDataLen != 0)
                            {
                                nIndex += 2;
                                m_ArrBytesCheckCodeImage = new byte[nImageDataLen];
                                for (int i = 0; i < nImageDataLen; i++)
                                {
                                    m_ArrBytesCheckCodeImage[i] = responseData[nIndex + i];
                                }
                            }
                            m_BLoginInitResult = true;
                            m_BIsLoginInitThreadRunning = false;
                            return;
                        }
                        else
                        {
                            // Any other result code is stored as its decimal text.
                            m_StrResultMsg = string.Format("{0}", nValidateResult);
                        }
                    }
                    else if (packageId == (ushort)RuntimeCodeEnum.ERROR_CB)
                    {
                        // The error text starts after the 2-byte id and runs to the end of the
                        // reply, Length - 2 bytes.
                        string msg = Encoding.UTF8.GetString(responseData, nIndex, responseData.Length - BitConverter.GetBytes(packageId).Length);
                        m_StrResultMsg = msg;
                    }
                    else
                    {
                        
                        // An unknown packet id is reported as its decimal value.
                        m_StrResultMsg = string.Format("{0}", packageId);
                    }
                }
            }
            catch (Exception ex)
            {
                m_BIsException = true;
                m_StrResultMsg = "Exception:" + ex.Message;
                LogModule.Warn("99 Passport Login Init Exception:{0}", ex.Message);
            }
            // Reached on every path except success, including after an exception.
            m_BLoginInitResult = false;
            m_BIsLoginInitThreadRunning = false;
        }

        /// <summary>
        /// Trims the user name and check code. The password goes through MD5ForPassword, then all
        /// three values are encrypted with _desKey before being signed and sent.
        /// </summary>
        public void LoginSite(string strUserName, string strPassword, string strLoginCheckCode)
        {
            m_ArrBytesCheckCodeImage = null;
            RuntimeCodeEnum codeEnum = RuntimeCodeEnum.RcLogin;
            System.DateTime t_DateTime = System.DateTime.Now;
            var timeSpan = t_DateTime.ToUniversalTime() - new DateTime(1970, 1, 1);
            uint nTimeStamp = (uint)timeSpan.TotalSeconds;
            byte nRegisterType = 1;
            strUserName = strUserName.Trim();
            strUserName = PDesc.Encrypt(strUserName, _desKey);
            strPassword = Acount99ReqHelper.MD5ForPassword(strPassword);
            strPassword = PDesc.Encrypt(strPassword, _desKey);
            strLoginCheckCode = strLoginCheckCode.Trim();
            strLoginCheckCode = PDesc.Encrypt(strLoginCheckCode, _desKey);

            // Signs the encrypted forms, not the plain text, and ends with _desKey rather than the
            // default key the handshake uses.
            string strMd5 = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", (ushort)codeEnum, nTimeStamp, _sessionId, m_nSiteFlag, nRegisterType, strUserName, strPassword, strLoginCheckCode, _desKey);
            strMd5 = PDesc.Std_Encrypt_MD5(strMd5, m_StrMd5CharSet).ToLower();

            string strDevice = string.Empty;
            byte[] codeEnumBytes = BitConverter.GetBytes(((UInt16)codeEnum));
            byte[] nTimeStampBytes = BitConverter.GetBytes(nTimeStamp);
            // The session id is sent as its UTF-8 bytes, 8 bytes when it came from a server reply.
            byte[] EmptyBytes = Encoding.UTF8.GetBytes(_sessionId);//sessionId
            byte[] nSiteFlag = BitConverter.GetBytes(m_nSiteFlag);
            byte[] nRegisterTypeBytes = new byte[1] { nRegisterType };

            // After the 17-byte header come the business code, then user name, password and check
            // code. Each of those three is a 2-byte length plus its UTF-8 bytes, so a 24-character
            // encrypted name adds 26 bytes. Next comes the signature with no length prefix, and
            // last a device field that is always a zero length with no bytes.
            byte[] nBusinessCode = BitConverter.GetBytes(m_nBusinessCode);
            byte[] strUserNameBytes = Encoding.UTF8.GetBytes(strUserName);
            // The ushort cast wraps lengths above 65535, so a field must stay shorter than that
            // for its prefix to match its bytes.
            byte[] nUserNameLen = BitConverter.GetBytes((ushort)strUserNameBytes.Length);

            byte[] strPasswordBytes = Encoding.UTF8.GetBytes(strPassword);
            byte[] nPasswordLen = BitConverter.GetBytes((ushort)strPasswordBytes.Length);

            byte[] strLoginCheckCodeBytes = Encoding.UTF8.GetBytes(strLoginCheckCode);
            byte[] nLoginCheckCodeLen = BitConverter.GetBytes((ushort)strLoginCheckCodeBytes.Length);

            byte[] md5_bytes = Encoding.UTF8.GetBytes(strMd5);

            byte[] strDeviceBytes = Encoding.UTF8.GetBytes(strDevice);
            byte[] nDeviceLen = BitConverter.GetBytes((ushort)strDeviceBytes.Length);

            byte[] _requestData = Acount99ReqHelper.GetRequestData( codeEnumBytes, nTimeStampBytes, EmptyBytes, nSiteFlag, nRegisterTypeBytes,
                nBusinessCode,
                nUserNameLen,
                strUserNameBytes,
                nPasswordLen,
                strPasswordBytes,
                nLoginCheckCodeLen,
                strLoginCheckCodeBytes,
                md5_bytes,
                nDeviceLen,
                strDeviceBytes);

            m_BIsException = false;
            m_StrResultMsg = "";
            try
            {
                byte[] responseData = Request(_requestData);

                if (responseData.Length > 2)
                {
                    int nIndex = 0;
                    ushort packageId = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                    if (packageId == (ushort)RuntimeCodeEnum.RcLoginCB)
                    {
                        uint nServerTimeStamp = BitConverter.ToUInt32(responseData, nIndex); nIndex += 4;
                        ushort nValidateResult = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                        // The session id is replaced from every RcLoginCB reply, whatever the
                        // result code.
                        _sessionId = Encoding.UTF8.GetString(responseData, nIndex, 8); nIndex += 8;
                        ushort nPassMsgTextLen = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;

                        // The decrypted server message stays as ResultMsg unless one of the known
                        // failure codes below replaces it.
                        m_StrResultMsg = Encoding.UTF8.GetString(responseData, nIndex, nPassMsgTextLen);
                        m_StrResultMsg = PDesc.Decrypt(m_StrResultMsg, _desKey);
                        if ((ushort)ResultCodeEnum.ReLoginCB == nValidateResult)
                        {
                            m_BIsPassportLoginThreadRunning = false;
                            m_BPassportLoginResult = true; //登录成功
                            return;
                        }
                        else
                        {
                            if ((ushort)ResultCodeEnum.ReLogin_CheckCode_Error == nValidateResult)
                            {
                                // A wrong check code gives the text "20005", and in that case no
                                // image is read from the reply.
                                m_StrResultMsg = "20005";
                            }
                            else
                            {
                                if ((ushort)ResultCodeEnum.ReLogin_Need_Validate == nValidateResult)
                                {
                                    m_StrResultMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10260u);
                                }
                                else if ((ushort)ResultCodeEnum.ReLogin_User_Not_Exist == nValidateResult)
                                {
                                    m_StrResultMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10261u);
                                }
                                // For other failures, a new check-code image follows the message:
                                // skip the message, read a 2-byte length, then copy that many
                                // bytes.
                                nIndex += nPassMsgTextLen;
                                ushort nImageDataLen = BitConverter.ToUInt16(responseData, nIndex);
                                if (nImageDataLen != 0)
                                {
                                    nIndex += 2;
                                    m_ArrBytesCheckCodeImage = new byte[nImageDataLen];
                                    for (int i = 0; i < nImageDataLen; i++)
                                    {
                                        m_ArrBytesCheckCodeImage[i] = responseData[nIndex + i];
                                    }
                                }
                            }
                        }
                    }
                    else if (packageId == (ushort)RuntimeCodeEnum.ERROR_CB)
                    {
                        // As in LoginInit, the error text is everything after the 2-byte id.
                        m_StrResultMsg = Encoding.UTF8.GetString(responseData, nIndex, responseData.Length - BitConverter.GetBytes(packageId).Length);
                    }
                    else
                    {
                        m_StrResultMsg = string.Format("{0}", packageId);
                    }
                }
            }
            catch (Exception ex)
            {
                m_BIsException = true;
                m_StrResultMsg = "Exception:" + ex.Message;
                LogModule.Warn("99 Passport Login Exception:{0}", ex.Message);
            }
            // Every non-success outcome lands here, so the result is false and polling sees the
            // thread finished.
            m_BIsPassportLoginThreadRunning = false;
            m_BPassportLoginResult = false;
        }
        /// <summary>
        /// The 17-byte header plus signature matches the handshake layout, but the session field
        /// carries the current id and the signature ends with _desKey.
        /// </summary>
        private void GetCheckCode()
        {
            m_ArrBytesCheckCodeImage = null;
            RuntimeCodeEnum codeEnum = RuntimeCodeEnum.RcCodeImage;
            System.DateTime t_DateTime = System.DateTime.Now;
            var timeSpan = t_DateTime.ToUniversalTime() - new DateTime(1970, 1, 1);
            uint nTimeStamp = (uint)timeSpan.TotalSeconds;
            byte nRegisterType = 1;

            string strMd5 = string.Format("{0}{1}{2}{3}{4}{5}",(ushort)codeEnum, nTimeStamp, _sessionId, m_nSiteFlag, nRegisterType, _desKey);
            strMd5 = PDesc.Std_Encrypt_MD5(strMd5, m_StrMd5CharSet).ToLower();

            byte[] codeEnumBytes = BitConverter.GetBytes(((UInt16)codeEnum));
            byte[] nTimeStampBytes = BitConverter.GetBytes(nTimeStamp);
            byte[] EmptyBytes = Encoding.UTF8.GetBytes(_sessionId);//sessionId
            byte[] nSiteFlag = BitConverter.GetBytes(m_nSiteFlag);
            byte[] nRegisterTypeBytes = new byte[1] { nRegisterType };
            byte[] md5_bytes = Encoding.UTF8.GetBytes(strMd5);

            byte[] _requestData = Acount99ReqHelper.GetRequestData(codeEnumBytes, nTimeStampBytes, EmptyBytes, nSiteFlag, nRegisterTypeBytes, md5_bytes);

            // ResultMsg is not cleared here, so after an exception it still holds text from an
            // earlier operation.
            m_BIsException = false;
            try
            {
                byte[] responseData = Request(_requestData);
                if (responseData.Length > 2)
                {
                    int nIndex = 0;
                    ushort packageId = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                    if (packageId == (ushort)RuntimeCodeEnum.RcCodeImageCB)
                    {
                        uint nServerTimeStamp = BitConverter.ToUInt32(responseData, nIndex); nIndex += 4;
                        ushort nValidateResult = BitConverter.ToUInt16(responseData, nIndex); nIndex += 2;
                        if ((ushort)ResultCodeEnum.ReCodeImageCB == nValidateResult)
                        {
                            // A success reply carries an 8-byte session id, then a 2-byte image
                            // length and the image, with no key or message.
                            _sessionId = Encoding.UTF8.GetString(responseData, nIndex, 8); nIndex += 8;
                            ushort nImageDataLen = BitConverter.ToUInt16(responseData, nIndex);
                            if (nImageDataLen != 0)
                            {
                                nIndex += 2;
                                m_ArrBytesCheckCodeImage = new byte[nImageDataLen];
                                for (int i = 0; i < nImageDataLen; i++)
                                {
                                    m_ArrBytesCheckCodeImage[i] = responseData[nIndex + i];
                                }
                            }
                            m_BGetCheckCodeResult = true;
                            m_BIsGetCheckCodeThreadRunning = false;
                            return;
                        }
                        else
                        {
                            LogModule.LogDebug("Elroria GetCheckCode Fail, Code:{0}", nValidateResult);
                            // Every failure kind shows the same text, string id 10263 from
                            // strDefConfig; the detail goes only to the debug log.
                            m_StrResultMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263u);
                        }
                    }
                    else if (packageId == (ushort)RuntimeCodeEnum.ERROR_CB)
                    {
                        string msg = Encoding.UTF8.GetString(responseData, nIndex, responseData.Length - BitConverter.GetBytes(packageId).Length);
                        LogModule.LogDebug("Elroria GetCheckCode Fail, ResultMsg:{0}", msg);
                        m_StrResultMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263u);
                    }
                    else
                    {
                        LogModule.LogDebug("Elroria GetCheckCode Fail, return packet:{0}", packageId);
                        m_StrResultMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263u);
                    }
                }
            }
            catch (Exception ex)
            {
                m_BIsException = true;
                LogModule.Warn("Elroria GetCheckCode Exception:{0}", ex.Message);
            }
            // Shared exit for failures and caught exceptions.
            m_BGetCheckCodeResult = false;
            m_BIsGetCheckCodeThreadRunning = false;
        }
    }
}
