/*
 * Holds one passport's security check results, saves them as XML per box account and passport, and
 * derives pass flags and failure counts from the raw values. The manager fills the raw fields from
 * a server reply, then runs ProcessData and then SaveFile. LoadFromFile reads the raw fields back
 * and calls ProcessData itself, because the pass flags and counters are never written to the file.
 * vip is not saved, so a loaded instance keeps vip at 0 until the next server reply.
 */
using System;
using System.Text;
using System.IO;
using CppInterface;
using XMLParse;
using AppLogic;
using Base;
namespace AppLogic.MainScene.AppSafetyCheck
{
    public class PassportExamData
    {
        /// <summary>
        /// Matches the seven items ProcessData scores: login lock, ID card status, security card,
        /// security question, password strength, phone and email.
        /// </summary>
        public const int kNTotalCheckCount = 7;
        public string passport;
        public int loginLock = 0;      // 登录闸门
        public int idCardStatus = 0;       // 认证信息
        public int secKey = 0;      // 密保卡
        public int secQuestion = 0; // 密保问题
        public int pwdLevel = 0;        // 密码强度
        public int vip = 0;           // vip等级
        public int accountLevel = 0;  // 账号等级
        public string secPhone;       // 密保手机
        public string secEmail;       // 密保邮箱

        public int nLevel = 0;       // 安全等级      还没用，打分使用的！
        /// <summary>
        /// Counts every failing item that ProcessData checks, so it ranges from 0 to 7.
        /// </summary>
        public int nNotPasscont = 0;        // 不通过数量
        /// <summary>
        /// Same as nNotPasscont except that a failing secKey is not counted, so it ranges from 0 to
        /// 6.
        /// </summary>
        public int nShowNotPasscont = 0;    // 主界面显示的未通过数量
        public bool isloginLockPass = false;      // 登录闸门是否通过
        public bool isidCardStatusPass = false;       // 认证信息是否通过
        public bool issecKeyPass = false;      // 密保卡是否通过
        public bool issecQuestionPass = false; // 密保问题是否通过
        public bool ispwdLevelPass = false;        // 密码强度是否通过
        /// <summary>
        /// ProcessData does not set isvipPass or isaccountLevelPass, so both stay false.
        /// </summary>
        public bool isvipPass = false;           // vip等级是否通过
        public bool isaccountLevelPass = false;  // 账号等级是否通过
        public bool issecPhonePass = false;       // 密保手机是否通过
        public bool issecEmailPass = false;       // 密保邮箱是否通过

        /// <summary>
        /// The manager fills this with TimeStamp.GetUtcNowTimeStamp when it saves a reply, and
        /// IsNeedCheck reads it to decide whether a check already ran today.
        /// </summary>
        public string strTimestamp;
        /// <summary>
        /// When set, IsNeedCheck returns true whatever the timestamp says; it is cleared when a
        /// fresh server result is saved.
        /// </summary>
        public bool isNeedCheckAgain = false;

        /// <summary>
        /// Files live under the persistent path, then a box account folder, then a passport folder,
        /// so each box account keeps separate results for the same passport.
        /// </summary>
        private static readonly string s_StrFilePath = PahtUtils.PersistentDataPath() + "/";
        private static readonly string s_StrFileName = "PassportExamData.xml";
        private const string rootTag = "root";
        private const string secKeyTag = "secKey";
        private const string loginLockTag = "loginLock";
        private const string idCardStatusTag = "idCardStatus";
        private const string secPhoneTag = "secPhone";
        private const string secQuestionTag = "secQuestion";
        private const string secEmailTag = "secEmail";
        private const string pwdLevelTag = "pwdLevel";
        private const string accountLevelTag = "accountLevel";
        private const string timestampTag = "timestamp";
        private const string NeedCheckAgainTag = "needcheckagain";


        /// <summary>
        /// Writes nothing when either the current box account or the passport is empty, because
        /// both are needed to build the folder path.
        /// </summary>
        public void SaveFile()
        {
            string strBoxAccount = CppInfoGetter.GetCurrBoxAccount();
            if (string.IsNullOrEmpty(strBoxAccount) || string.IsNullOrEmpty(passport))
            {
                return;
            }

            string strPath = s_StrFilePath + strBoxAccount + "/" + passport;
            FileUtils.CheckTargetDirectory(strPath);
            string strFileName = strPath + "/" + s_StrFileName;
            XMLTag tagRoot = new XMLTag(rootTag);

            // Despite the variable name, this tag carries secKey. LoadFromFile finds each tag by
            // name through inside, so the element order does not matter for reading.
            XMLTag tagSecPhone = new XMLTag(secKeyTag, secKey.ToString());
            tagRoot.insert(tagSecPhone);

            XMLTag tagLoginLock = new XMLTag(loginLockTag, loginLock.ToString());
            tagRoot.insert(tagLoginLock);

            XMLTag tagIDCard = new XMLTag(idCardStatusTag, idCardStatus.ToString());
            tagRoot.insert(tagIDCard);

            XMLTag tagSecPhone2 = new XMLTag(secPhoneTag, secPhone);
            tagRoot.insert(tagSecPhone2);

            XMLTag tagSecQuestion = new XMLTag(secQuestionTag, secQuestion.ToString());
            tagRoot.insert(tagSecQuestion);

            // Despite the variable name, this tag holds secEmail under secEmailTag.
            XMLTag tagPwdLevel = new XMLTag(secEmailTag, secEmail);
            tagRoot.insert(tagPwdLevel);
            
            XMLTag tagPwdLevel2 = new XMLTag(pwdLevelTag, pwdLevel.ToString());
            tagRoot.insert(tagPwdLevel2);

            XMLTag tagAccLevel = new XMLTag(accountLevelTag, accountLevel.ToString());
            tagRoot.insert(tagAccLevel);

            // bool.ToString writes True or False, which Convert.ToBoolean in LoadFromFile parses
            // back.
            XMLTag tagNeedCheckAgain = new XMLTag(NeedCheckAgainTag, isNeedCheckAgain.ToString());
            tagRoot.insert(tagNeedCheckAgain);

            XMLTag tagTimestamp = new XMLTag(timestampTag, strTimestamp);
            tagRoot.insert(tagTimestamp);

            FileUtils.WriteStringToFile(strFileName, tagRoot.ToString());
            LogModule.LogDebug(string.Format("PassportExamData {0} written.", strFileName));
        }

        /// <summary>
        /// Returns null when the box account or passport is empty, when the file does not exist, or
        /// when the root element is not named root (compared ignoring case). Otherwise it returns a
        /// new instance that is not yet placed in any cache.
        /// </summary>
        public static PassportExamData LoadFromFile(string strPassport)
        {
            string strBoxAccount = CppInfoGetter.GetCurrBoxAccount();
            if (string.IsNullOrEmpty(strBoxAccount) || string.IsNullOrEmpty(strPassport))
            {
                return null;
            }

            string strPath = s_StrFilePath + strBoxAccount + "/" + strPassport;
            FileUtils.CheckTargetDirectory(strPath);
            string strFileName = strPath + "/" + s_StrFileName;
            
            if (FileUtils.IsFileExist(strFileName))
            {
                FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(fs);
                StringBuilder sb = new StringBuilder();

                // Reads one character at a time until Read returns -1 at the end of the stream,
                // collecting the whole file text.
                int nChar = sr.Read();
                while (nChar != -1)
                {
                    sb.Append(Convert.ToChar(nChar));
                    nChar = sr.Read();
                }

                sr.Close();
                fs.Close();
                string strText = sb.ToString();

                XMLTag tagRoot = XML.parseAsXML(strText);

                if (string.Equals(tagRoot.name, rootTag, System.StringComparison.OrdinalIgnoreCase))
                {
                    // Absent tags leave the field defaults: 0 for numbers, null for strings and
                    // false for isNeedCheckAgain.
                    PassportExamData data = new PassportExamData();
                    data.passport = strPassport;

                    XMLTag tagSecKey = tagRoot.inside(secKeyTag);
                    if (null != tagSecKey)
                    {
                        // Convert.ToInt32 turns null content into 0 and throws FormatException on
                        // non-numeric text.
                        data.secKey = Convert.ToInt32(tagSecKey.content);
                    }

                    XMLTag tagLoginLock = tagRoot.inside(loginLockTag);
                    if (null != tagLoginLock)
                    {
                        data.loginLock = Convert.ToInt32(tagLoginLock.content);
                    }

                    XMLTag tagIDCard = tagRoot.inside(idCardStatusTag);
                    if (null != tagIDCard)
                    {
                        data.idCardStatus = Convert.ToInt32(tagIDCard.content);
                    }

                    XMLTag tagSecPhone = tagRoot.inside(secPhoneTag);
                    if (null != tagSecPhone)
                    {
                        data.secPhone = tagSecPhone.content;
                    }

                    XMLTag tagSecQuestion = tagRoot.inside(secQuestionTag);
                    if (null != tagSecQuestion)
                    {
                        data.secQuestion = Convert.ToInt32(tagSecQuestion.content);
                    }

                    XMLTag tagSecEmail = tagRoot.inside(secEmailTag);
                    if (null != tagSecEmail)
                    {
                        data.secEmail = tagSecEmail.content;
                    }

                    XMLTag tagPwdLevel = tagRoot.inside(pwdLevelTag);
                    if (null != tagPwdLevel)
                    {
                        data.pwdLevel = Convert.ToInt32(tagPwdLevel.content);
                    }

                    XMLTag tagAccountLevel = tagRoot.inside(accountLevelTag);
                    if (null != tagAccountLevel)
                    {
                        data.accountLevel = Convert.ToInt32(tagAccountLevel.content);
                    }

                    XMLTag tagNeedCheckAgain = tagRoot.inside(NeedCheckAgainTag);
                    if (null != tagNeedCheckAgain)
                    {
                        // Convert.ToBoolean accepts True or False in any case; other text throws
                        // FormatException.
                        data.isNeedCheckAgain = Convert.ToBoolean(tagNeedCheckAgain.content);
                    }

                    XMLTag tagTimestamp = tagRoot.inside(timestampTag);
                    if (null != tagTimestamp)
                    {
                        data.strTimestamp = tagTimestamp.content;
                    }

                    // 处理数据
                    data.ProcessData();

                    return data;
                }

            }

            return null;
        }

        /// <summary>
        /// Rebuilds every scored pass flag and both counters from the raw fields, so it must run
        /// after any raw field changes. Example: loginLock 1, idCardStatus 2, secKey 0, secQuestion
        /// 1, pwdLevel 1, a phone set and an empty email fail secKey, pwdLevel and email. That
        /// gives nNotPasscont 3 and nShowNotPasscont 2.
        /// </summary>
        public void ProcessData()
        {
            ///////////////////////////////////////////////////////////////////////////////////////////////
            // 统计未通过数量
            nNotPasscont = 0;
            // Resetting first keeps repeated calls from adding to earlier counts.
            nShowNotPasscont = 0;

            // 登陆闸门未通过
            isloginLockPass = loginLock == 1;
            // Only the exact value 1 passes; 0, 2 or any other value counts as a failure.
            if (isloginLockPass == false)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }

            // 未通过认证信息
            isidCardStatusPass = idCardStatus > 0;
            // Any positive status passes; 0 and negative values fail.
            if (isidCardStatusPass == false)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }

            // 密保卡是否通过
            issecKeyPass = secKey == 1;
            // A failing security card raises only the total count, not the count shown on the main
            // screen.
            if (issecKeyPass == false)
            {
                nNotPasscont++;
                //不计算在展示中
            }

            // 密保问题未通过
            issecQuestionPass = secQuestion == 1;
            if (issecQuestionPass == false)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }

            // 密码强度是否通过
            ispwdLevelPass = pwdLevel == 2;
            // Only exactly 2 passes, so 0, 1 or 3 all fail.
            if (ispwdLevelPass == false)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }

            // 密保手机是否通过
            issecPhonePass = !String.IsNullOrEmpty(secPhone);
            // A null or empty phone string fails; any non-empty text passes without a format
            // check.
            if (issecPhonePass == false)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }

            issecEmailPass = !String.IsNullOrEmpty(secEmail);
            if (issecEmailPass == false)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
        }
    }
}
