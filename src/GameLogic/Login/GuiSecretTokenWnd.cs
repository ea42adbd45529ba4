/*
 * A window for entering a numeric secret token with digit buttons, where each entered digit lights
 * one of the dots. ShowDlg opens the window through AppMainScene, then sets the caller's callback
 * and an optional countdown. Init clears both the callback and the entered digits. OK passes the
 * digits to the callback if there are any, and Return or the end of the countdown passes an empty
 * string. The window then closes.
 */
using CppMsg;
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using System.Text;
using System.Collections.Generic;
using MyGUI.GUICtrl;

namespace GameLogic.Login
{
    public class GuiSecretTokenWnd : GUIBaseWindow
    {
        /// <summary>
        /// Receives the entered digits, or "" when the window is cancelled.
        /// </summary>
        public delegate void SecretTokenWndCallBack(string strSecretToken);

        public CtrlShowCountDown ctrlShowCountDown;

        public Text txtSecretTokenOk;

        public InputField edtSecretToken;

        public Button btnSecretTokenOk;

        /// <summary>
        /// The number of dots caps the token length; dots[i] is active once i + 1 digits have been
        /// entered.
        /// </summary>
        public GameObject[] dots;

        SecretTokenWndCallBack m_CallBack = null;

        /// <summary>
        /// The token passed to the callback is built here from the digit presses.
        /// </summary>
        StringBuilder m_StringBuilder = new StringBuilder();

        /// <summary>
        /// Without a countdown, the OK button only shows string 10308.
        /// </summary>
        public static void ShowDlg(SecretTokenWndCallBack delCallBack, bool bNeedShowCountdown = false, int nCountDownTimes = 0)
        {

            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SecretTokenWnd, null, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
            GUIBaseWindow secretTokenWnd = AppMainScene.GetAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SecretTokenWnd);
            if (null != secretTokenWnd)
            {
                // If the window is of another type, the cast gives null and no callback or
                // countdown is set.
                GuiSecretTokenWnd dlg = secretTokenWnd as GuiSecretTokenWnd;
                if (null != dlg)
                {
                    dlg.SetCallBack(delCallBack);
                    dlg.SetCountDown(bNeedShowCountdown, nCountDownTimes);
                }
            }
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            m_CallBack = null;

            if (null != edtSecretToken)
            {
                edtSecretToken.text = "";
            }

            ResetUI();
        }

        public void SetCallBack(SecretTokenWndCallBack delCallBack)
        {
            m_CallBack = delCallBack;
        }

        public void SetCountDown(bool bNeedShowCountdown, int nCountDownTimes)
        {
            if (!bNeedShowCountdown || nCountDownTimes <= 0)
            {
                if (null != txtSecretTokenOk)
                {
                    txtSecretTokenOk.text = ND.GET_STR(10308);
                }
            }
            else
            {
                if (null != ctrlShowCountDown)
                {
                    // When the countdown finishes, DelCountDownFinish acts like Return, so the
                    // callback gets "".
                    ctrlShowCountDown.StartCountdown(10309, 10308, nCountDownTimes, DelCountDownFinish);
                }
            }
        }

        void DelCountDownFinish()
        {
            BtnReturnClick();
        }

        public void BtnSecretTokenOkClick()
        {
            // A nonzero result is a string id shown to the user; it is 10179 when no digit was
            // entered.
            uint result = CheckSecretToken();
            if(result != 0)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(result);
                return;
            }
            else if(m_CallBack != null)
            {
                // The callback runs before the window hides and leaves.
                m_CallBack.Invoke(m_StringBuilder.ToString());
            }
            gameObject.SetActive(false);
            Leave();
        }

        uint CheckSecretToken()
        {
            if (null == m_StringBuilder || 0 == m_StringBuilder.Length)
            {
                return 10179;
            }

            return 0;
        }

        public override void BtnReturnClick()
        {
            if (m_CallBack != null)
            {
                // The empty string means cancel; GameCtrler's SecretTokenWndCallBack ignores it.
                m_CallBack.Invoke("");
            }

            base.BtnReturnClick();
        }

        /// <summary>
        /// Example with 6 dots: the sixth press appends a digit and lights dots[5]. A seventh press
        /// appends nothing and only sets dots[5] active again.
        /// </summary>
        public void OnNumberPress(int num)
        {
            if (m_StringBuilder.Length < dots.Length)
                m_StringBuilder.Append(num);

            if (dots != null && m_StringBuilder.Length > 0 && m_StringBuilder.Length <= dots.Length)
            {
                dots[m_StringBuilder.Length - 1].SetActive(true);
            }
        }

        public void OnDelPress()
        {
            // The dot for the last digit is turned off before that digit is removed, while Length
            // - 1 still points at it.
            if (dots != null && dots.Length > 0 && m_StringBuilder.Length > 0)
            {
                dots[m_StringBuilder.Length - 1].SetActive(false);
            }
            if (m_StringBuilder.Length > 0)
                m_StringBuilder.Remove(m_StringBuilder.Length - 1, 1);
        }

        private void ResetUI()
        {
            // Setting Length to 0 empties the builder so a new token starts from nothing.
            m_StringBuilder.Length = 0;
            if (dots == null || dots.Length == 0)
                return;
            for (int i = 0; i < dots.Length; i++)
            {
                dots[i].SetActive(false);
            }
        }
    }
}
