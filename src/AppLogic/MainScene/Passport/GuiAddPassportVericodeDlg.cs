/*
 * Collects and submits a verification code for one passport whose bound phone number the caller
 * supplies. Init takes the passport name and phone from its argument, clears the code field, keeps
 * Next disabled until the code matches a regex from common config, and starts the resend countdown
 * at once. The get-code and OK buttons send GUI events carrying the passport name and open a wait
 * dialog. The replies arrive later as CppMsgStrInfo messages, whose handlers (registered in Awake,
 * removed in OnDestroy) close that dialog and report the result. OnUpdate runs the resend
 * countdown in real time.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using MyGUI.CommonDlg;
using CppMsg;
using System.Text.RegularExpressions;

namespace AppLogic.MainScene.Passport
{
    class GuiAddPassportVericodeDlg : GUIBaseWindow
    {
        public InputField edtVeriCode;
        public InputField edtSecretPhone;
        public Button btnGetVeriCode;
        public Text txtGetVeriCode;
        public MyGUI.CommonControl.DisappearAfterTime txtTip;
        public Button btnNext;
        public Text changePhoneNumberText;
        /// <summary>
        /// Passport name taken from Init's infos[0]; it goes out with both the get-code and OK
        /// events and is handed on to the next dialog after a successful check.
        /// </summary>
        private string m_StrCurrPassport = "";


        // 获取验证码倒数计时
        private int m_NGetVeriCodeLeaveTime = 0;
        /// <summary>
        /// Time.realtimeSinceStartup at the moment the countdown began; OnUpdate subtracts it from
        /// the current time to get the elapsed seconds.
        /// </summary>
        private float m_FCountDownBeginTime = 0.0f;


        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // The expected layout is infos[0] = passport name and infos[1] = phone number, which
            // is shown read-only. With fewer than two entries both fields keep whatever values
            // they had before.
            if (edtSecretPhone != null && initInfo != null && initInfo.infos.Count >= 2)
            {
                m_StrCurrPassport = initInfo.infos[0];
                edtSecretPhone.text = initInfo.infos[1];
				edtSecretPhone.interactable = false;
            }

            if (edtVeriCode != null)
            {
                edtVeriCode.text = "";
            }
            // Re-evaluates the cleared field, so Next starts disabled because an empty code
            // returns an error id.
            this.EdtVericodeChange();
            // Starts the resend lock as soon as the dialog opens, so the get-code button stays
            // disabled for the configured interval.
            SetBtnGetVeriCode(false);
        }

        public void EdtVericodeChange()
        {
			// Next is interactable exactly when VeriCodeCheck returns 0, meaning no error text id.
			btnNext.interactable = (this.VeriCodeCheck() == 0);
        }

        void Awake()
        {
            // Each registration is paired with a RemoveDelegate in OnDestroy that uses the same
            // message id and method, so the receiver stops calling this dialog once it is
            // destroyed.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>( (int)CppMsgId.PassportVericodeResult, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>( (int)CppMsgId.PassportReqVericodeResult, OnReqVeriCode);
        }

        void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportVericodeResult, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportReqVericodeResult, OnReqVeriCode);
        }

        void OnVericodeCheck(CppMsgStrInfo msg)
        {
            // The wait dialog opened by BtnOkClick is closed before the reply is inspected. A
            // reply that is empty, or holds only one non-success entry, therefore just dismisses
            // it and shows nothing.
            GuiCommonDlg.Instance.dlgWait.Close(false);

            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.COMMON_TIP_SUCCESS), 1.0f);
                    // Called directly rather than as a dialog callback, so the navigation happens
                    // at once while the short success tip is showing.
                    OnVericodeCheckSuccess(GuiCommonDlg.EnumCommonDlgResult.Ok);
                }
                else if (msg.infos.Count >= 2)
                {
                    if (msg.infos[1] != string.Empty)
                    {
                        string strMsgFail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_VERIFY_FAIL_TIP), msg.infos[1]);
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgFail, OnVericodeCheckFail);
                    }
                    else
                    {
                        string strMsgFail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_VERIFY_FAIL_TIP), PassportErrorCodeTranslate.TranslateVeriCodeCheckErrorCode(msg.infos[0]));
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgFail, OnVericodeCheckFail);
                    }
                }
            }
        }

        void OnVericodeCheckSuccess(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            Singleton<PassportInfoMgr>.Instance.HavePassportInfoOnServer = true;
            // The return target comes from AddPassportDlg's SubDlgReturnTo, not from this dialog,
            // so the flow goes back to wherever the add-passport sequence was entered from.
            AppMainScene.EnumSubDlg enumReturnTo = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.AddPassportDlg).SubDlgReturnTo;
            CppMsgStrInfo initInfo = new CppMsgStrInfo();
            // This marker followed by the name is the exact shape GuiPassportListDlg.Init checks
            // for in order to highlight the newly bound passport.
            initInfo.infos.Add("newbindpassport");
            initInfo.infos.Add(m_StrCurrPassport);
            AppMainScene.ShowDlg(enumReturnTo, initInfo, AppMainScene.EnumSubDlg.MaxIndex, true);
        }

        void OnVericodeCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        public void OnReqVeriCode(CppMsgStrInfo msg)
        {
            // 如果gameobject已经被隐藏, 则不响应这个消息事件
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            // Unlike the check reply, this one is ignored completely while the dialog is hidden,
            // including the closing of the wait dialog.
            GuiCommonDlg.Instance.dlgWait.Close(false);

            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    string strPhoneNum = "";
                    // The phone number is optional in a success reply. When it is missing, the
                    // message is formatted with an empty string.
                    if (msg.infos.Count >= 2)
                    {
                        strPhoneNum = msg.infos[1];
                    }
                    string strMsgSucc = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_SEND_VERICODE_SUCC), strPhoneNum);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgSucc, OnReqVeriCodeSuccess);

                    // A successful send restarts the countdown and shows the tip again;
                    // BtnGetVeriCodeClick hid the tip when the request went out.
                    this.SetBtnGetVeriCode(false);
                    this.txtTip.Show();
                }
                else if (msg.infos.Count >= 2)
                {
                    if (msg.infos[1] != string.Empty)
                    {
                        string strMsgFail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_SEND_VERICODE_FAIL), msg.infos[1]);
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgFail, OnVericodeCheckFail);
                    }
                    else
                    {
                        string strMsgFail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_SEND_VERICODE_FAIL), PassportErrorCodeTranslate.TranslateReqVeriCodeErrorCode(msg.infos[0]));
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgFail, OnReqVeriCodeFail);
                    }
                }
            }
        }

        void OnReqVeriCodeSuccess(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        void OnReqVeriCodeFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        /// <summary>
        /// true restores the normal button label and enables the button. false loads the interval
        /// from common config, records the start time, disables the button and shows the first
        /// count. Example: with an interval of 60 the label is formatted with 60. With an interval
        /// of 0, OnUpdate never ticks, so nothing here enables the button again.
        /// </summary>
        private void SetBtnGetVeriCode(bool bEnable)
        {
            if (bEnable == true)
            {
                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = true;
                }

                if (txtGetVeriCode != null)
                {
                    txtGetVeriCode.text = Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)text.PASSPORT_GET_VERIFY_CODE);
                }
            }
            else
            {
                m_NGetVeriCodeLeaveTime = Singleton<GameContents>.Get().commonConfig.GetNValue(GameContent.Config.CommonConfig.key_VeriCodeInterval_Passport);
                m_FCountDownBeginTime = Time.realtimeSinceStartup;

                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = false;
                }

                if (txtGetVeriCode != null)
                {
                    txtGetVeriCode.text = string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)text.PASSPORT_SEND_VERICODE_AGAIN), m_NGetVeriCodeLeaveTime);
                }
            }
        }

        public void BtnOkClick()
        {
            // The code is checked again here even though Next is already gated, and on failure
            // nTextId is the string id of the message to show.
            int nTextId = VeriCodeCheck();
            if (nTextId == 0)
            {
                // Sends the passport name together with the entered code. The outcome arrives
                // later in OnVericodeCheck.
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_AddPassportVericodeDlg_OkBtn, EnumGuiEventType.ClickDown, m_StrCurrPassport, edtVeriCode.text);
                GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)text.PASSPORT_CHECK_INPUT), Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)text.COMMON_TIP_PLEASE_WAIT), null, 20.0f, 1.0f);
            }
            else
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)nTextId), OnVeriCodeCheckFail);
            }
        }

        public void BtnGetVeriCodeClick()
        {
            // No local check is done here, because the button can only be pressed while it is
            // interactable, which is outside the countdown.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_AddPassportVericodeDlg_GetVeriCodeBtn, EnumGuiEventType.ClickDown, m_StrCurrPassport);
            GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_WAITING), Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.COMMON_TIP_PLEASE_WAIT), null, 20.0f, 1.0f);
            // The tip is hidden while the request is pending and comes back only when
            // OnReqVeriCode reports success.
            this.txtTip.Hide();
        }

        private int VeriCodeCheck()
        {
            // Returns 0 when the code is acceptable and otherwise the text id of the error. If the
            // field is unassigned, the result is 0.
            if (edtVeriCode != null)
            {
                if (edtVeriCode.text == "")
                {
                    return (int)text.PASSPORT_INPUTPHONECODE;
                }

                // Regex.IsMatch succeeds on a match anywhere in the input, so the configured
                // pattern has to be anchored if it is meant to cover the whole code.
                string strCheckRex = Singleton<GameContents>.Get().commonConfig.GetStrValue("VeriCodeCheck_Passport");
                if (!Regex.IsMatch(edtVeriCode.text, strCheckRex))
                {
                    return (int)text.PASSPORT_PHONECODEERROR;
                }
            }

            return 0;
        }

        public void OnVeriCodeCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }


        protected override void OnUpdate()
        {
            base.OnUpdate();

            // The countdown uses real time, so it is not affected by Time.timeScale. Example: with
            // a length of 60 and 12.7 s elapsed, (int) truncates to 12 and the label shows 48. At
            // 60.0 s, 60 <= 60 holds, so the counter resets and the button is enabled again.
            if (m_NGetVeriCodeLeaveTime != 0)
            {
                float fLeaveTime = Time.realtimeSinceStartup - m_FCountDownBeginTime;
                if (m_NGetVeriCodeLeaveTime <= (int)fLeaveTime)
                {
                    m_NGetVeriCodeLeaveTime = 0;

                    this.SetBtnGetVeriCode(true);
                }
                else
                {
                    if (txtGetVeriCode != null)
                    {
                        txtGetVeriCode.text = string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)text.PASSPORT_SEND_VERICODE_AGAIN), m_NGetVeriCodeLeaveTime - (int)fLeaveTime);
                    }
                }
            }
        }


        public void OnBtnChangePhoneNumber()
        {
            ND.ShowInstructionDlg(7);
        }
    }
}
