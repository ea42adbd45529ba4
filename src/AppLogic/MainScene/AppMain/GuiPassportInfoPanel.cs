/*
 * Fills the main scene's header panel for the current passport: name, invalid-state visuals, game
 * lock icon, last login time and security check result. SetInfo drives it; when not built from
 * local info it sends a login record query and, if a check is due, a passport exam query. Replies
 * arrive later through the network handler and the exam-refreshed message registered in Awake and
 * removed in OnDestroy. m_SCurrPassportName ties those late replies to the passport now shown, and
 * m_HadQueryLastLoginInfo keeps a server login time from being replaced by the local placeholder.
 */
using UnityEngine;
using UnityEngine.UI;

using AppLogic.MainScene.Passport;
using AppLogic.MainScene.ConnectionLog;
using AppLogic.MainScene.AppSafetyCheck;

namespace AppLogic.MainScene.AppMain
{
    class GuiPassportInfoPanel : MonoBehaviour
    {
        public Text         txtPassportName;
        public RectTransform rtfPassportName;

        public Text         txtUnValidTip;
        
        public Image        imgLocalIcno;
        public Text         txtLastLoginInfo;

        public Image        imgHeadBg;
        public Image        imgHead;

        public Image        imgHeadBgUnvalid;
        public Image        imgHeadUnvalid;

        public Image        imgGameLock;                     // 是否游戏锁状态

        //账号安全监测相关
        public Transform    tfSecretCheckResultPanel;       // 安全监测结果面板
        public Transform    tfSecretCheckWaitingPanel;      // 监测等待面板
        public Transform    tfSecretLevelHight;             // 等级-高
        public Transform    tfSecretLevelMid;               // 等级-中
        public Transform    tfSecretLevelLow;               // 等级-低
        public Text         txtCheckResult;                 // 监测结果
        public Transform    tfSecretPanel;

        /// <summary>
        /// Set when a server reply supplied a login time for the current passport; reset whenever
        /// SetInfo switches to another name.
        /// </summary>
        private bool        m_HadQueryLastLoginInfo;

        /// <summary>
        /// Starts empty so the first SetInfo counts as a change of passport unless the name itself
        /// is empty.
        /// </summary>
        private string      m_SCurrPassportName = string.Empty;
        void Awake()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgQueryLoginRecordS2C>((int)Network.MessageId.MsgQueryLoginRecordS2C, HandleLoginRecordMsg);

            MessageHelper.AddListener<string>(MessageName.PassportExamHadReflash, ReflashPassportExamResult);
        }

        void OnDestroy()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<NetMsg.MsgQueryLoginRecordS2C>((int)Network.MessageId.MsgQueryLoginRecordS2C, HandleLoginRecordMsg);

            MessageHelper.RemoveListener<string>(MessageName.PassportExamHadReflash, ReflashPassportExamResult);
        }

        public void SetInfo(CppMsg.CppMsgPassportInfo passportInfo, bool bInitByLocalInfo)
        {
            if (m_SCurrPassportName != passportInfo.passportName)
            {
                m_HadQueryLastLoginInfo = false;
            }
            m_SCurrPassportName = passportInfo.passportName;

            txtPassportName.text = PassportInfoMgr.TransForShow(passportInfo.passportName);

            // Sizes the name rect to the text's preferred width so its width follows the displayed
            // name.
            rtfPassportName.sizeDelta = new Vector2(txtPassportName.preferredWidth, rtfPassportName.sizeDelta.y);

            bool bNormal = (passportInfo.state == CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            
            txtUnValidTip.gameObject.SetActive(!bNormal);
            imgLocalIcno.gameObject.SetActive(bNormal);
            txtLastLoginInfo.gameObject.SetActive(bNormal);

            imgHeadBg.gameObject.SetActive(bNormal);
            imgHead.gameObject.SetActive(bNormal);

            imgHeadBgUnvalid.gameObject.SetActive(!bNormal);
            imgHeadUnvalid.gameObject.SetActive(!bNormal);

            imgGameLock.gameObject.SetActive(passportInfo.bGameLock);

            if (tfSecretPanel != null)
            {
                tfSecretPanel.gameObject.SetActive(bNormal);
            }

            if (bNormal)
            {
                //更新最近登录信息：本机版本请求上次登录记录，否则使用本机的历史登录记录
                if(!bInitByLocalInfo)
                {
                    // The reply is handled by HandleLoginRecordMsg, which fills txtLastLoginInfo
                    // later.
                    MsgLoginRecord.SendQuery(passportInfo.passportName, NetMsg.RecordType.LOGIN);
                }
                else
                {
                    bool isSucess = false;
                    if (Singleton<AppManager>.Instance.loginRecordData != null)
                    {
                        if (Singleton<AppManager>.Instance.loginRecordData.CurrentPassport != m_SCurrPassportName)
                        {
                            // Loads this passport's local record file only when another passport's
                            // records are loaded.
                            Singleton<AppManager>.Instance.loginRecordData.LoadFile(m_SCurrPassportName);
                        }

                        if(Singleton<AppManager>.Instance.loginRecordData.LogList.Count > 0)
                        {
                            // Uses the first local entry's timestamp, formatted into string 10018.
                            string strConvertTime = DateTimeEx.ConvertServerTime(Singleton<AppManager>.Instance.loginRecordData.LogList[0].loginTimestamp);
                            txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018u), strConvertTime);
                            isSucess = true;
                        }
                    }

                    // Falls back to the placeholder only when neither the local file nor an
                    // earlier server reply gave a time.
                    if (!isSucess && !m_HadQueryLastLoginInfo)
                    {
                        txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10019u));
                    }
                }

                // do/while(false) lets the query path break out and skip ShowSecretResult, leaving
                // the waiting panel up until the result arrives.
                do 
                {
                    //查询安全监测完成后，会自动更新，不用再发协议去查询
                    bool isNeedQuery = bNormal && Singleton<PassportExamDataManager>.Instance.IsNeedCheck(m_SCurrPassportName);
                    // With local info no exam query is sent; whatever cached result exists is
                    // shown instead.
                    if (isNeedQuery && !bInitByLocalInfo)
                    {
                        //显示等待界面
                        tfSecretCheckResultPanel.gameObject.SetActive(false);
                        tfSecretCheckWaitingPanel.gameObject.SetActive(true);

                        //发协议去获取
                        AppSafetyCheck.MsgPassportExam.SendQuery(passportInfo.passportName);
                        break;
                    }

                    ShowSecretResult(passportInfo.passportName);
                } while (false);
            }
            else
            {
                // Invalid passports show neither the waiting nor the result panel.
                tfSecretCheckResultPanel.gameObject.SetActive(false);
                tfSecretCheckWaitingPanel.gameObject.SetActive(false);
            }
        }

        private void ReflashPassportExamResult(string strPassport)
        {
            // Ignores results for any passport other than the one now shown.
            if (!string.IsNullOrEmpty(m_SCurrPassportName) && strPassport == m_SCurrPassportName)
            {
                ShowSecretResult(strPassport);
            }
        }

        /// <summary>
        /// 显示安安全监测结果
        /// </summary>
        /// <param name="strPassportName"></param>
        private void ShowSecretResult(string strPassportName)
        {
            PassportExamData passportExam = Singleton<PassportExamDataManager>.Instance.GetExamData(strPassportName);
            // No cached data leaves both panels as they were, e.g. the waiting panel still
            // showing.
            if (passportExam == null)
            {
                return;
            }

            tfSecretCheckResultPanel.gameObject.SetActive(true);
            tfSecretCheckWaitingPanel.gameObject.SetActive(false);

            //显示账号等级和安全监测结果
            int nAccountLevel = passportExam.accountLevel;
            // Exactly one level marker shows when the level matches one of the three values; any
            // other value hides all three.
            tfSecretLevelHight.gameObject.SetActive(nAccountLevel == (int)AppSafetyCheck.AccountLevelType.High);
            tfSecretLevelMid.gameObject.SetActive(nAccountLevel == (int)AppSafetyCheck.AccountLevelType.Center);
            tfSecretLevelLow.gameObject.SetActive(nAccountLevel == (int)AppSafetyCheck.AccountLevelType.Low);

            int nShowNotPasscont = passportExam.nShowNotPasscont;
            // Zero risky items shows string 10026; otherwise the count fills string 10027, e.g. 3
            // is formatted into it.
            if (nShowNotPasscont == 0)
            {
                txtCheckResult.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10026u);
            }
            else
            {
                //显示险项的个数
                txtCheckResult.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10027u), nShowNotPasscont);
            }
        }

        //最近登录记录
        void HandleLoginRecordMsg(NetMsg.MsgQueryLoginRecordS2C msg)
        {
            if (msg == null)
            {
                return;
            }

            // Only LOGIN replies are handled; other record types are ignored.
            if (msg.subType == NetMsg.RecordType.LOGIN)
            {
                if (msg.records.Count >= 1 )
                {
                    // Only the first record is shown, and only a non-empty reply marks the time as
                    // known.
                    NetMsg.LoginRecord record = msg.records[0];
                    string strConvertTime = DateTimeEx.ConvertServerTime(record.LoginTime);
                    txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018u), strConvertTime);
                    m_HadQueryLastLoginInfo = true;
                }
                else
                {
                    txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10019u));
                }
            }
        }

        // 账号管理按钮
        public void BtnManageClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, AppMainScene.EnumSubDlg.AppMainDlg, false);
        }

        /// <summary>
        /// 账号安全检查按钮
        /// </summary>
        public void BtnPassportExamCheck()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppSafetyCheckDlg, null, AppMainScene.EnumSubDlg.AppMainDlg, false);
        }
    }
}
