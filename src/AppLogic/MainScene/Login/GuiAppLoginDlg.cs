/*
 * A login window that hands both button clicks, together with the typed account and verification
 * code, to the cpp event handler under fixed control ids.
 */
using UnityEngine.UI;
using CppInterface;
using MyGUI.CommonDlg;

namespace AppLogic.MainScene.Login
{
    /// <summary>
    /// 登录对话框: 输入账号和验证码, 获取验证码和登录都交给cpp, 登录结果由 AppMainScene.OnAppLoginResult 处理
    /// </summary>
    class GuiAppLoginDlg : GUIBaseWindow
    {
        public InputField inputAccount;
        public InputField inputVeriCode;

        public void OnBtnGetVeriCodeClick()
        {
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_Login_GetVeriCodeBtn, EnumGuiEventType.ClickDown, inputAccount.text);
        }

        public void OnBtnOkClick()
        {
            // The wait dialog is shown before the login request is handed off, not after it.
            GuiCommonDlg.Instance.dlgWait.ShowMsg("");
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_Login_OkBtn, EnumGuiEventType.ClickDown, inputAccount.text, inputVeriCode.text);
        }
    }
}
