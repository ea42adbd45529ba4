/*
 * Shows a confirmation dialog for a QR-code login on a passport held by PassportInfoMgr, with a
 * countdown that limits how long the user has to confirm. Init fills the labels from the incoming
 * strings and starts the countdown. Confirming sends the request to the native side, and first
 * asks for a secret token when the passport has one. The result comes back through
 * OnQrCodeLoginConfirm, which is registered in Awake and removed in OnDestroy; it closes the wait
 * dialog and branches on the result string.
 */
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using Base;
using CppMsg;
using MyGUI;
using UnityEngine.UI;
using CppInterface;
using UnityEngine;
using GameLogic.Login;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.QRCodeLogin
{
    class GuiQRCodeLoginConfirmDlg : GUIBaseWindow
    {
        public Text txtPassportName;
        public Text txtPassportState;
        public Text txtServerInfo;
        public Text txtIpInfo;
        public Text txtBtnConfirm;

        public Button btnConfirm;
        public Button btnRefuse;

        public CtrlShowCountDown ctrlShowCountDown;

        /// <summary>
        /// Passport named in the request. It stays null when the name is not in PassportInfoMgr's
        /// list, and then the confirm button does nothing while the countdown runs.
        /// </summary>
        private CppMsgPassportInfo m_CurrOperPassportInfo;

        void Awake()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.QrCodeLoginConfirmResult, OnQrCodeLoginConfirm);
        }

        void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.QrCodeLoginConfirmResult, OnQrCodeLoginConfirm);
        }

        /// <summary>
        /// Returning to this dialog keeps the labels and the running countdown as they were.
        /// Otherwise the strings are the passport name, the server info and the address, in that
        /// order. With fewer than three strings the labels stay unchanged, but the countdown still
        /// starts, with its length read from the QrLoginCountDown config value.
        /// </summary>
        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if(bIsReturn)
            {
                return;
            }
            
            if (null != initInfo && initInfo.infos.Count >= 3)
            {
                m_CurrOperPassportInfo = PassportInfoMgr.Instance.GetInfo(initInfo.infos[0]);
                if (null != m_CurrOperPassportInfo)
                {
                    txtPassportName.text = PassportInfoMgr.TransForShow(m_CurrOperPassportInfo.passportName);
                }
                txtServerInfo.text = initInfo.infos[1];
                string strAddr = initInfo.infos[2];
                txtIpInfo.text = Base.IpTranslate.GetIpRegion(strAddr);
            }
            int countdown = Singleton<GameContents>.Instance.commonConfig.GetNValue("QrLoginCountDown");
            ctrlShowCountDown.StartCountdown(10240, 10239, countdown);
        }

        /// <summary>
        /// Once the countdown has ended, confirming does the same as the return button.
        /// </summary>
        public void BtnLoginConfirm()
        {
            if (ctrlShowCountDown.IsCountdowning)
            {
                if (null != m_CurrOperPassportInfo)
                {
                    if (m_CurrOperPassportInfo.bHadSecurityKey)
                    {
                        // The token window receives the remaining countdown time, and its callback
                        // sends the request.
                        GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack, true, ctrlShowCountDown.GetLeaveTime());
                    }
                    else
                    {
                        GuiCommonDlg.Instance.dlgWait.ShowMsg(10244, 0);
                        // A passport without a token sends an empty string as the token argument.
                        MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_ConfirmBtn, EnumGuiEventType.ClickDown, new string[] { "" });
                    }
                }
            }
            else
            {
                BtnReturnClick();
            }
        }

        private void SecretTokenWndCallBack(string strSecretToken)
        {
            // An empty token sends nothing and opens no wait dialog.
            if (!string.IsNullOrEmpty(strSecretToken))
            {
                GuiCommonDlg.Instance.dlgWait.ShowMsg(10244, 0);
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_ConfirmBtn, EnumGuiEventType.ClickDown, new string[] { strSecretToken });
            }
        }

        private void LoginConfirmWaitTimeOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Only a wait timeout shows the message; closing that message then leaves the dialog
            // through LoginConfirmWaitTimeOut2.
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10245, LoginConfirmWaitTimeOut2, Singleton<GameContents>.Instance.strDefConfig.GetStrById(10239));
            }
        }

        private void LoginConfirmWaitTimeOut2(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            BtnReturnClick();
        }


        private void OnQrCodeLoginConfirm(CppMsgStrInfo msg)
        {
            // The handler stays registered while the dialog is hidden, so replies that arrive then
            // are ignored.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (null != msg && msg.infos.Count >= 1)
            {
                // Success returns to the main dialog. "13" reopens the token window at once, and
                // "20" reopens it after a message; in both cases the window's callback sends the
                // request again.
                if (msg.infos[0] == "success")
                {
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(10241, 4f);
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg, null, AppMainScene.EnumSubDlg.MaxIndex, true);
                }
                else if (msg.infos[0] == "timeout")
                {
                    LoginConfirmWaitTimeOut(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
                }
                else if (msg.infos[0] == "13")
                {
                    GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack, false);
                }
                else if (msg.infos[0] == "20")
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(10232), OnEnterErrorCode, "");
                }
                else
                {
                    // Any other result must be numeric, because int.Parse throws on anything else.
                    // Code 19 opens the secret lock dialog with this dialog as its return target;
                    // every other code closes through OnQrCodeLoginConfirmFail.
                    int code = int.Parse(msg.infos[0]);
                    if (19 == code)
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(TranslateErrorCode.TranslateQrCodeConfirmErrCode(msg.infos[0]), OnQrCodeLoginConfirmFail_GAMELOCK_OPEN, "");
                    }
                    else
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(TranslateErrorCode.TranslateQrCodeConfirmErrCode(msg.infos[0]), OnQrCodeLoginConfirmFail, Singleton<GameContents>.Instance.strDefConfig.GetStrById(10239));
                    }
                }
            }
        }

        private void OnEnterErrorCode(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack, false);
        }

        private void OnQrCodeLoginConfirmFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            BtnReturnClick();
        }

        private void OnQrCodeLoginConfirmFail_GAMELOCK_OPEN(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, null, AppMainScene.EnumSubDlg.QRCodeLoginConfirmDlg, false);
        }

        /// <summary>
        /// Refusing sends nothing to the native side; it only switches back to the main dialog.
        /// </summary>
        public void BtnRefuseClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg, null, AppMainScene.EnumSubDlg.MaxIndex, true);
        }
    }
}
