/*
 * Modal dialog with OK and Cancel buttons that returns the text typed into its input through a
 * callback. ShowMsg acts only when the message, background and button references are set: it shows
 * the dialog, stores the callback, sets the message and any non-empty titles, and clears the
 * input. Each button closes the dialog first and then passes its result and the current input text
 * to the callback.
 */
using UnityEngine;

using UnityEngine.UI;

namespace MyGUI.CommonDlg
{
    public class GuiCommonDlg_Input_OkCancel : MonoBehaviour
    {

        public Text txtMsg;

        public RectTransform rectBtnOk;
        public RectTransform rectBtnOk_Cancel;

        public RectTransform rectBg;


        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;
        public InputField editPassword;

        private GuiCommonDlg.CommonDlgCallBackEx m_DelCallBack = null;
        private float m_FTxtMinHeigth;
 
 

        public void Awake()
        {
            RectTransform RectTransformText = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = RectTransformText.sizeDelta.y;
        }


        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBackEx dele = null, string strTitle = "", string strOkTitle = "", string strCancelTitle = "")
        {
            if ((txtMsg != null) &&
                (rectBtnOk != null) &&
                (rectBg != null) &&
                (rectBtnOk_Cancel != null))
            {
                this.gameObject.SetActive(true);

                // The callback is replaced on every show; with a null callback the buttons only
                // close the dialog.
                m_DelCallBack = dele;
                txtMsg.text = strMsg;
                // An empty title leaves the label as it was, so custom labels from an earlier call
                // remain.
                if (strTitle != "")
                {
                    txtOkCancelTitleText.text = strTitle;
                }
                if (strOkTitle != "")
                {
                    txtOkCancelbtnOkText.text = strOkTitle;
                }
                if (strCancelTitle != "")
                {
                    txtOkCancelbtnCancelText.text = strCancelTitle;
                }

                editPassword.text = "";
            }
        }

        public void Close()
        {
            this.gameObject.SetActive(false);
        }

        public void OnBtnOkClick()
        {
            // Closing before the callback means a callback that opens this dialog again is not
            // hidden right afterwards.
            Close();
            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok, editPassword.text);
            }
        }

        public void OnBtnCancelClick()
        {
            Close();
            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel, editPassword.text);
            }
        }

    }
}
