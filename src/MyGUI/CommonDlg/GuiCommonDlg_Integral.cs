/*
 * OK-only dialog that can close itself after a countdown. ShowMsg stores the callback, message,
 * button title, countdown length and start time, then SetBtnTitle writes the button label with the
 * seconds left. While a countdown runs, Update recomputes the remaining seconds from real time
 * every frame and, when they reach zero, behaves as if OK were clicked, so the callback receives
 * Ok. Awake fills two fixed texts from the string table and makes them visible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.CommonDlg
{
    public class GuiCommonDlg_Integral : MonoBehaviour
    {

        public Text txtMsg;
        public Text txt;
        public Text txtTip;
        public RectTransform rectBtnOk;
        public RectTransform rectBg;
        public Text txtOkBtn;

        private GuiCommonDlg.CommonDlgCallBack delCallBack = null;
        private float m_FTxtMinHeigth;
        private string m_StrBtnTitle;
        private int m_NCloseAfterSeconds;
        private int   m_NSecondRemaind;
        private float m_FShowBeginTime;  
        
        public void Awake()
        {
            RectTransform RectTransformText = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = RectTransformText.sizeDelta.y;
            txtTip.text = ND.GET_STR(20032);
            txt.text = ND.GET_STR(20038);
            txtTip.gameObject.SetActive(true);
            txt.gameObject.SetActive(true);
            txtOkBtn.gameObject.SetActive(true);
        }
 
 
 
        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBack dele = null, string dlgTitle = "", string btnTitle = "",int nCloseAfterSeconds = 0)
        {
            // The dialog is activated before the reference check, so with a missing reference it
            // shows whatever it held before.
            this.gameObject.SetActive(true);

            if ((txtMsg != null) &&
                (rectBtnOk != null) &&
                (rectBg != null))
            {
                delCallBack = dele;
                txtMsg.text = strMsg;          
                this.m_StrBtnTitle          = btnTitle;
                this.m_NCloseAfterSeconds   =  nCloseAfterSeconds;
                this.m_NSecondRemaind        = m_NCloseAfterSeconds;
                // realtimeSinceStartup keeps the countdown independent of Time.timeScale.
                this.m_FShowBeginTime       = Time.realtimeSinceStartup;
                SetBtnTitle();
            }
        }

        private void SetBtnTitle()
        {
            // An empty title falls back to string 10300. While seconds remain, the label is built
            // with format string 10302 from the title and the seconds; with none left it is the
            // title alone.
            if (m_StrBtnTitle == "")
            {
                
                if (m_NSecondRemaind <= 0)
                {
                    txtOkBtn.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10300u);                    
                }
                else
                {
                    string str = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10302u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10300u), m_NSecondRemaind);
                    txtOkBtn.text = str;
                }
            }
            else
            {                
                if (m_NSecondRemaind <= 0)
                {
                    txtOkBtn.text = m_StrBtnTitle;
                }
                else
                {
                    string str = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10302u), m_StrBtnTitle, m_NSecondRemaind);
                    txtOkBtn.text = str;
                }
            }
        }

        public void ShowMsg(uint uStrIndex, GuiCommonDlg.CommonDlgCallBack dele = null, string btnTitle = "")
        {
            // Looks up the message by string ID and shows it with no countdown and no dialog
            // title.
            this.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(uStrIndex), dele, "", btnTitle, 0);
        }

        public void Close()
        {
            this.gameObject.SetActive(false);
        }

        public void OnBtnOkClick()
        {
            Close();
            if (delCallBack != null)
            {
                delCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
        }

        private void Update()
        {
            if (m_NCloseAfterSeconds > 0)
            {
                // The cast truncates elapsed time. For a 5-second countdown started at 100.0, at
                // 102.7 the remaining time is 5 - 2 = 3, and at 105.0 it reaches 0 and triggers
                // OK.
                m_NSecondRemaind = m_NCloseAfterSeconds - (int)(Time.realtimeSinceStartup - m_FShowBeginTime);
                this.SetBtnTitle();
                if (m_NSecondRemaind <= 0)
                {
                    // Zeroing this before OnBtnOkClick stops Update from clicking again, and lets
                    // a callback that calls ShowMsg start a fresh countdown.
                    this.m_NCloseAfterSeconds = 0;
                    this.OnBtnOkClick();
                }
            }
        }



    }
}
