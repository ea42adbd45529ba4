/*
 * Builds the secret-tool main panel: Init asks for passport info and attaches the shared top and
 * bottom bars to this window's RectTransform, highlighting the SecretTool tab. The lock item's
 * click handler opens the secret-lock dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using NetMsg;
using CppMsg;

namespace AppLogic.MainScene.SecretTool
{
    public class GuiSecretToolMainDlg : GUIBaseWindow // 密保工具主面板
    {
        private MainScene.Common.GuiMainTopPanel m_GuiMainTopPanel;
        private MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
        public Transform tfCenterPanel;

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Runs on every Init, including when the window is returned to, so the passport info
            // is requested each time the panel is shown.
            Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.ReqPassportInfo(false);

            //附加上下栏
            RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                // The null checks make repeated Init calls reuse the bars already attached instead
                // of adding a second copy.
                if (m_GuiMainTopPanel == null)
                {
                    m_GuiMainTopPanel = MainScene.Common.GuiMainTopPanel.AddTop(rectTransform);
                }
                if (m_GuiMainBottomPanel == null)
                {
                    m_GuiMainBottomPanel = MainScene.Common.GuiMainBottomPanel.AddBottom(rectTransform);
                    if (m_GuiMainBottomPanel != null) m_GuiMainBottomPanel.SelectButton(MainScene.Common.GuiMainBottomPanel.EnumButtomType.SecretTool);
                }
            }
        }

        public override void Leave()
        {
        }
        
        public void SecretLockItemClick()
        {
            // Passes this panel's own enum value as the third argument, alongside the lock dialog
            // being opened.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, null, AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
        }
    }
}
