/*
 * Login entry window: Init closes all common dialogs when that dialog manager exists, and the
 * login button opens the LoginDlg sub-dialog through AppMainScene.ShowDlg.
 */
using CommonDlg = MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CppInterface;
using MyGUI.CommonDlg;
using MyGUI.CommonControl;
using CppMsg;
using GameContent.Config;
using NetMsg;

namespace AppLogic.MainScene.Login
{
    /// <summary>
    /// 登录程序弹出的窗口GuiAppLoginDlg2
    /// 
    /// 用户点击登录按钮，弹出GuiAppLoginDlg
    /// </summary>
    class GuiAppLoginDlg2 : GUIBaseWindow
    {
        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (CommonDlg.GuiCommonDlg.Instance != null)
            {
                CommonDlg.GuiCommonDlg.Instance.CloseAll();
            }
        }

        public void OnBtnLoginClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.LoginDlg, null, AppMainScene.EnumSubDlg.MaxIndex, false);
            return;
        }
    }
}
