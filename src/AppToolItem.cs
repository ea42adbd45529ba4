/*
 * One tool button whose openDialog, set per button, picks which security tool to open. OnClicked
 * first requires a default passport; without one it asks whether to add a passport, and OK opens
 * the add-passport dialog. Every dialog opened here names SecretToolMainDlg as its return target
 * and passes false as the last argument.
 */
using UnityEngine;
using MyGUI.CommonDlg;

public class AppToolItem : MonoBehaviour {
    public enum OpenDlg
    {
        SafetyCheckDlg,
        SecretLockDlg,
        QRCodeLoginDlg,
        ConnectionLogDlg,
    }
    /// <summary>
    /// Set per button in the inspector; defaults to the safety check.
    /// </summary>
    public OpenDlg openDialog = OpenDlg.SafetyCheckDlg;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClicked()
    {
        CppMsg.CppMsgPassportInfo defaultPassport = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetDefaultPassport();
        // Without a default passport no tool opens; message 10180 is shown with button texts 10270
        // and 10271, and OnUserSelect handles the answer.
        if (defaultPassport == null) {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10180),
                                                                      OnUserSelect,
                                                                      "",
                                                                      Singleton<GameContents>.Instance.strDefConfig.GetStrById(10270),
                                                                      Singleton<GameContents>.Instance.strDefConfig.GetStrById(10271));
            return;
        }

        // Each enum value maps to the EnumSubDlg of the same tool.
        switch (this.openDialog)
        {
            case OpenDlg.SafetyCheckDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.AppSafetyCheckDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.SecretLockDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.SecretLockDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.ConnectionLogDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.ConnectionLogDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.QRCodeLoginDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.QRCodeLoginDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            default: break;
        }
    }

    void OnUserSelect(GuiCommonDlg.EnumCommonDlgResult enumResult) {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.AddPassportDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
        }
    }
}
