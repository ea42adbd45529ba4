/*
 * Window for unbinding a passport with a verification code. The user requests a code, types it in
 * and confirms. Both actions are passed to the native side through CppGuiEventHandler, and the
 * results come back as CppMsgStrInfo through CppMsgReceiver delegates that are registered in Awake
 * and removed in OnDestroy. Each request opens a wait dialog, and the matching result handler
 * closes it. SetBtnGetVeriCode(false) starts a cooldown read from config; OnUpdate counts it down
 * and re-enables the button when it ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using MyGUI.CommonDlg;
using CommonDlg = MyGUI.CommonDlg;
using CppInterface;
using AppLogic.MainScene.AppSafetyCheck;
using System.Text.RegularExpressions;
using GameContent.Config;
using CppMsg;
using MyGUI.CommonControl;

namespace AppLogic.MainScene.Passport
{
    class GuiPassportUnbind : GUIBaseWindow
    {
        public InputField edtVeriCode;
        public InputField edtPhoneNo;
        public Button btnGetVeriCode;
        public Button btnNext;
        public Text txtGetVeriCode;

        /// <summary>
        /// Shown after a code request succeeds, and hidden again when a new request is sent.
        /// </summary>
        public DisappearAfterTime txtHadGetVericodeTip;

        /// <summary>
        /// Seconds left on the code-request cooldown. 0 means no countdown is running, and OnUpdate
        /// acts only while it is nonzero.
        /// </summary>
        private int m_NGetVeriCodeLeaveTime = 0;
        /// <summary>
        /// Uses realtimeSinceStartup, so Time.timeScale does not stretch or freeze the countdown.
        /// </summary>
        private float m_FCountDownBeginTime = 0;

        /// <summary>
        /// Taken from Init's infos[0]. It is sent with both native requests and passed to
        /// PassportExamDataManager after a successful unbind.
        /// </summary>
        private string m_StrCurrOperPassport;

        #region overridefunc
        void Awake()
        {
            // The handlers are registered in Awake, so they stay subscribed while the object
            // exists even if it is inactive. OnReqVeriCode checks whether the object is active;
            // OnVericodeCheck does not.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindVericodeResult, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindReqVericodeResult, OnReqVeriCode);
        }

        void OnDestroy()
        {
            // These removals must match the Awake registrations so that the receiver no longer
            // calls into a destroyed component.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindVericodeResult, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindReqVericodeResult, OnReqVeriCode);
        }

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // At least two entries are needed: infos[0] is the passport and infos[1] the phone
            // text. With fewer entries, both keep whatever they held before.
            if (initInfo != null && initInfo.infos.Count >= 2)
            {
                m_StrCurrOperPassport = initInfo.infos[0];
                edtPhoneNo.text = initInfo.infos[1];
            }

            
            edtVeriCode.text = "";
            // Opening the window always starts the cooldown, so the get-code button stays disabled
            // for the configured interval. Next stays disabled until EdtVericodeChange accepts the
            // code.
            SetBtnGetVeriCode(false);

            btnNext.interactable = false;
        }

        private void OnVericodeCheck(CppMsgStrInfo msg)
        {
            // Closes the wait dialog opened by BtnOkClick before the result is examined.
            CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
            // infos[0] is "success" or an error code, and infos[1] is an optional server text. A
            // failure that arrives with only one entry shows no message at all.
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    string strMessage = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10115);
                    CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg(strMessage, 1.0f);

                    OnVericodeCheckSuccess(GuiCommonDlg.EnumCommonDlgResult.Ok);
                    // Flags this passport in PassportExamDataManager through SetNeedChecKAgain
                    // once the unbind has succeeded.
                    Singleton<PassportExamDataManager>.Instance.SetNeedChecKAgain(m_StrCurrOperPassport);
                }
                else
                {
                    if (msg.infos.Count >= 2)
                    {
                        string strMessage;

                        // A server-supplied text takes priority. Only when it is empty is the
                        // error code in infos[0] translated instead.
                        if (msg.infos[1] != string.Empty)
                        {
                            strMessage = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10116), 
                                msg.infos[1]);

                            CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMessage, OnVericodeCheckFail);
                        }
                        else
                        {
                            strMessage = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10116),
                                PassportErrorCodeTranslate.TranslateCheckUnBindVericodeErrorCode(msg.infos[0]));

                            CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMessage, OnVericodeCheckFail);
                        }
                    }
                }
            }
        }

        private void OnVericodeCheckSuccess(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, 
                AppMainScene.EnumSubDlg.MaxIndex, true);
        }

        private void OnVericodeCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {

        }

        public void OnReqVeriCode(CppMsgStrInfo msg)
        {
            // When the window is inactive the result is ignored completely, and the wait dialog is
            // not closed here.
            if (!gameObject.activeInHierarchy)
                return;

            CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);

            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    // The optional second entry is formatted into string 10066. If it is missing,
                    // an empty string is used.
                    string strCurMailAddr = "";
                    if (msg.infos.Count >= 2)
                        strCurMailAddr = msg.infos[1];

                    string strError;
                    strError = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10066), strCurMailAddr);

                    // A successful request restarts the cooldown, so the button cannot send again
                    // until OnUpdate re-enables it.
                    SetBtnGetVeriCode(false);
                    txtHadGetVericodeTip.Show();
                    CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strError, OnReqVeriCodeSuccess);
                }
                else
                {
                    if (msg.infos.Count >= 2)
                    {
                        string strError;
                        if (msg.infos[1] != string.Empty)
                        {
                            strError = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10120),
                                msg.infos[1]);

                            CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strError, OnVericodeCheckFail);
                        }
                        else
                        {
                            strError = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10120),
                                PassportErrorCodeTranslate.TranslateReqUnbindVericodeErrorCode(msg.infos[0]));

                            CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strError, OnReqVeriCodeFail);
                        }
                    }
                }
            }
        }

        private void OnReqVeriCodeSuccess(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {

        }

        private void OnReqVeriCodeFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {

        }

        #endregion overridefunc

        #region proc
        void SetBtnGetVeriCode(bool bEnable)
        {
            // true restores the button and its label (string 10086). false reloads the interval
            // from key_VeriCodeInterval_Passport, records the start time, disables the button and
            // shows the seconds left with string 10085.
            if (bEnable)
            {
                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = true;
                }

                if (txtGetVeriCode != null)
                {
                    txtGetVeriCode.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(10086);
                }
            }
            else
            {
                m_NGetVeriCodeLeaveTime = Singleton<GameContents>.Get().commonConfig.GetNValue(
                    CommonConfig.key_VeriCodeInterval_Passport);
                m_FCountDownBeginTime = UnityEngine.Time.realtimeSinceStartup;

                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = false;
                }

                if (txtGetVeriCode != null)
                {
                    txtGetVeriCode.text = string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById(10085),
                        m_NGetVeriCodeLeaveTime);
                }
            }
        }

        public void BtnOkClick()
        {
            // VeriCodeCheck returns 0 when the code is valid; otherwise it returns a string id,
            // which is shown directly as the error message.
            int result = VeriCodeCheck();
            if (result == 0)
            {
                CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(
                    Singleton<GameContents>.Get().strDefConfig.GetStrById(10082),
                    Singleton<GameContents>.Get().strDefConfig.GetStrById(10012), null, 20f, 1f);

                // Sends the passport and the entered code to the native side. The result arrives
                // in OnVericodeCheck.
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_PassportUnbindDlg_OkBtn, 
                    EnumGuiEventType.ClickDown, m_StrCurrOperPassport, edtVeriCode.text);
            }
            else
            {
                CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)result), null, "", 0);
            }
        }

        public void BtnGetVeriCodeClick()
        {
            CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10090),
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012), null, 20f, 1f);

            // Only the passport is sent. The result arrives in OnReqVeriCode, which restarts the
            // cooldown on success.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_PassportUnbindDlg_GetVeriCodeBtn, 
                EnumGuiEventType.ClickDown, m_StrCurrOperPassport);

            txtHadGetVericodeTip.Hide();
        }

        public void EdtVericodeChange()
        {
            // Runs again on every edit, so Next becomes enabled only while the current text passes
            // VeriCodeCheck.
            btnNext.interactable = (VeriCodeCheck() == 0);
        }

        /// <summary>
        /// Returns 10080 for empty text, 10081 when the text does not match the configured
        /// VeriCodeCheck_Passport pattern, and 0 otherwise, including when edtVeriCode is null.
        /// Regex.IsMatch accepts a match anywhere in the text unless the pattern is anchored.
        /// </summary>
        int VeriCodeCheck()
        {
            if (edtVeriCode != null)
            {
                if (edtVeriCode.text == "")
                {
                    return 10080;
                }

                string strVeriCodeCheck = Singleton<GameContents>.Get().commonConfig.GetStrValue("VeriCodeCheck_Passport");
                if (!Regex.IsMatch(edtVeriCode.text, strVeriCodeCheck))
                {
                    return 10081;
                }
            }

            return 0;
        }
        #endregion

        public void OnVeriCodeCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {

        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Example: with an interval of 60 and 12.7 s elapsed, the label shows 60 − 12 = 48.
            // The cast truncates the elapsed time. Once 60 s or more have elapsed, the counter
            // resets to 0 and the button is re-enabled.
            if (m_NGetVeriCodeLeaveTime != 0)
            {
                float fCountDownTime = UnityEngine.Time.realtimeSinceStartup - m_FCountDownBeginTime;
                if (m_NGetVeriCodeLeaveTime <= fCountDownTime)
                {
                    m_NGetVeriCodeLeaveTime = 0;
                    SetBtnGetVeriCode(true);
                }
                else
                {
                    if (txtGetVeriCode != null)
                    {
                        txtGetVeriCode.text = string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById(10085),
                            (m_NGetVeriCodeLeaveTime - (int)fCountDownTime));
                    }
                }
            }
        }
    }
}
