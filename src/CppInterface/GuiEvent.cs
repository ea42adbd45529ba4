/*
 * Numbers GUI controls and GUI event kinds: CrtlIdDef gives each dialog and button an explicit int
 * id, and EnumGuiEventType names the event types.
 */
using System.Security.AccessControl;

namespace CppInterface
{
    /// <summary>
    /// Ids come in blocks of ten, with a dialog's buttons numbered right after it. For example,
    /// PassportUnbindDlg is 1080 and its buttons are 1081 and 1082; game ids start at 5000.
    /// </summary>
    public enum CrtlIdDef:int
    {
        AppMainScene = 1000,
        AppMain_LoginDlg = 1001,
        AppMain_Login_GetVeriCodeBtn = 1002,
        AppMain_Login_OkBtn = 1003,

        AppMain_MainDlg = 1030,
        AppMain_LogoutBtn = 1031,

        AppMain_PassportListDlg = 1060,

        AppMain_AddPassportDlg = 1070,
        AppMain_AddPassportDlg_NextBtn = 1071,
        AppMain_AddPassportVericodeDlg = 1075,
        AppMain_AddPassportVericodeDlg_OkBtn = 1076,
        AppMain_AddPassportVericodeDlg_GetVeriCodeBtn = 1077,

        AppMain_PassportUnbindDlg = 1080,
        AppMain_PassportUnbindDlg_OkBtn = 1081,
        AppMain_PassportUnbindDlg_GetVeriCodeBtn = 1082,

        AppMain_SecretLockDlg = 1090,
        AppMain_SecretLockDlg_BtnLock = 1091,
        AppMain_SecretLockDlg_BtnUnLock = 1092,

        AppMain_QRCodeLoginDlg = 1100,

        AppMain_QRCodeLoginConfirmDlg = 1110,
        AppMain_QRCodeLoginConfirmDlg_ConfirmBtn = 1111,

        Game_GameLoginScene = 5000
    };

    /// <summary>
    /// Values are implicit, from 0 for SceneStart to 7 for Command, so inserting a member shifts
    /// every later number.
    /// </summary>
    public enum EnumGuiEventType:int
    {
        SceneStart,
        SceneDestory,
        SceneUpdate,
        GuiDlgEnter,
        GuiDlgExit,
        ClickDown,
        ClickUp,
        Command
    }
}
