using System.Collections.Generic;
using System.Linq;
using AppLogic;
using AppLogic.MainScene.QRCodeLogin;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using UnityEngine;
using Xunit;
using ZXing;
using ZXing.Common;
using static PassportTests;

public class QrLoginTests : System.IDisposable
{
    private const int FrameSize = 320;

    /// <summary>
    /// A camera frame as Unity gives it (rows from the bottom up): white, with the QR code of the
    /// text in its middle, 240 pixels square, or blank.
    /// </summary>
    private static Color32[] Frame(string text)
    {
        Color32 white = new Color32(255, 255, 255, 255), black = new Color32(0, 0, 0, 255);
        Color32[] pixels = Enumerable.Repeat(white, FrameSize * FrameSize).ToArray();
        if (text != null)
        {
            BitMatrix code = new ZXing.QrCode.QRCodeWriter().encode(text, BarcodeFormat.QR_CODE, 240, 240);
            for (int y = 0; y < code.Height; y++)
            {
                for (int x = 0; x < code.Width; x++)
                {
                    pixels[(FrameSize - 1 - (40 + y)) * FrameSize + 40 + x] = code[x, y] ? black : white;
                }
            }
        }
        return pixels;
    }

    /// <summary>
    /// Opens the scan dialog from its tool on the secret tool page. The camera is allowed, or as
    /// given (asked once when the dialog opens and once when its default passport is picked).
    /// </summary>
    private static GuiQRCodeLoginDlg ShowScan(string frameText, AVAuthorizationStatus camera = AVAuthorizationStatus.AVAuthorizationStatusAuthorized)
    {
        WebCamTexture.SetFrame(FrameSize, FrameSize, Frame(frameText));
        TestApp.InfoReply(((int)camera).ToString());
        TestApp.InfoReply(((int)camera).ToString());
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        TestApp.Click(TestApp.Shown<AppLogic.MainScene.SecretTool.GuiSecretToolMainDlg>(), "tfCenterPanel/QRCodeLoginItem");
        TestApp.Frames();
        return TestApp.Shown<GuiQRCodeLoginDlg>();
    }

    /// <summary>Leaves the scan dialog (its camera stops) and closes what it left open.</summary>
    public void Dispose()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg);
        GuiCommonDlg.Instance.CloseAll();
    }

    [Fact]
    public void AScannedCodeLogsTheGameInWithThePickedPassportOnceConfirmed()
    {
        CommonDialogs();
        ReportPassports("boxQr", Passport("ivan01", CppMsgPassportInfo.PassportState.NORMAL, true),
            Passport("judy02", CppMsgPassportInfo.PassportState.NORMAL));
        GuiEvents();

        // The camera sees the game's QR code; the decoder reads it and the login goes to the core.
        ShowScan("https://127.0.0.1/qrlogin?code=QR7788");
        List<CppMsgGuiEvent> events = new List<CppMsgGuiEvent>();
        Assert.True(TestApp.FramesUntil(() => { events.AddRange(GuiEvents().Where(e => e.nCtrlId == (int)CrtlIdDef.AppMain_QRCodeLoginDlg)); return events.Count > 0; }));
        AssertEvent(events.Single(), CrtlIdDef.AppMain_QRCodeLoginDlg, "login", "ivan01", "https://127.0.0.1/qrlogin?code=QR7788");
        Assert.Equal("正在登录", GuiCommonDlg.Instance.dlgWait.txtMsg.text);

        // The core's answer opens the confirm dialog for that passport.
        TestApp.FromCore((CppMsgId)(enMsgType.ProtocolOffset + (int)enMsgType.MSG_TYPE_COWBOY_SUB_REFRESH_SECOND_PASSPORT_STATE),
            TestApp.StrInfo("success", "S1 server", "10.0.0.1"));
        TestApp.Frames();
        GuiQRCodeLoginConfirmDlg confirm = TestApp.Shown<GuiQRCodeLoginConfirmDlg>();
        Assert.Equal("iv**01", confirm.txtPassportName.text);
        Assert.Equal("S1 server", confirm.txtServerInfo.text);
        Assert.Equal("确认登录（60秒）", confirm.ctrlShowCountDown.txtCtrl.text);

        TestApp.Click(confirm, "btnConfirm");
        AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_ConfirmBtn, "");
        Assert.Equal("正在确认登录", GuiCommonDlg.Instance.dlgWait.txtMsg.text);

        // An error shows its text; success shows the tip and the main dialog.
        TestApp.FromCore(CppMsgId.QrCodeLoginConfirmResult, TestApp.StrInfo("15"));
        TestApp.Frames();
        Assert.Equal("二维码已失效，请重新扫描", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        TestApp.FromCore(CppMsgId.QrCodeLoginConfirmResult, TestApp.StrInfo("success"));
        TestApp.Frames();
        Assert.Equal("登录成功", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        Assert.Equal(AppMainScene.EnumSubDlg.AppMainDlg, AppMainScene.CurrShowDlg);
    }

    private static List<CppMsgGuiEvent> ScanFrames(int frames)
    {
        List<CppMsgGuiEvent> events = new List<CppMsgGuiEvent>();
        for (int i = 0; i < frames; i++)
        {
            TestApp.Frames();
            events.AddRange(GuiEvents().Where(e => e.nCtrlId == (int)CrtlIdDef.AppMain_QRCodeLoginDlg));
        }
        return events;
    }

    private static void CameraAllowed()
    {
        TestApp.InfoReply(((int)AVAuthorizationStatus.AVAuthorizationStatusAuthorized).ToString());
    }

    [Fact]
    public void ADeniedCameraSaysWhyAndItsOkLeavesTheScan()
    {
        CommonDialogs();
        ReportPassports("boxQrDenied", Passport("nora01", CppMsgPassportInfo.PassportState.NORMAL, true));
        ShowScan(null, AVAuthorizationStatus.AVAuthorizationStatusDenied);
        Assert.Equal("没有使用摄像头的权限，请在系统设置中允许后再扫码", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        Assert.Equal(AppMainScene.EnumSubDlg.SecretToolMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void AScanThatFindsNoCodeStopsAtTheTimeLimitWithItsTip()
    {
        CommonDialogs();
        ReportPassports("boxQrTime", Passport("kate01", CppMsgPassportInfo.PassportState.NORMAL, true));
        GuiQRCodeLoginDlg dlg = ShowScan(null);
        int limit = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxQrCodeScanTime");

        TestApp.Frames((int)((limit - 1) / Player.Program.FrameTime));
        Assert.False(dlg.ftStopScanTipPanel.gameObject.activeSelf);
        TestApp.Frames((int)(2 / Player.Program.FrameTime));
        Assert.True(dlg.ftStopScanTipPanel.gameObject.activeSelf);

        // The camera has stopped: a code in view is not read until the tip is touched.
        WebCamTexture.SetFrame(FrameSize, FrameSize, Frame("QR-AFTER-TIP"));
        Assert.Empty(ScanFrames(30));
        CameraAllowed();
        TestApp.Click(dlg, "ftStopScanTipPanel");
        Assert.False(dlg.ftStopScanTipPanel.gameObject.activeSelf);
        AssertEvent(ScanFrames(30).Single(), CrtlIdDef.AppMain_QRCodeLoginDlg, "login", "kate01", "QR-AFTER-TIP");
    }

    [Fact]
    public void AnInvalidPassportDoesNotScanAndARefusedCodeShowsItsReason()
    {
        CommonDialogs();
        ReportPassports("boxQrRules", Passport("liam01", CppMsgPassportInfo.PassportState.NORMAL, true),
            Passport("mona02", CppMsgPassportInfo.PassportState.UNVALID));
        GuiQRCodeLoginDlg dlg = ShowScan("QR-RULES");

        // The swipe tip's button hides it.
        TestApp.Click(dlg, "ftScrollTip/btnHide");
        Assert.False(dlg.ftScrollTip.gameObject.activeSelf);

        // The invalid passport is picked before the first read: the strip moves on to it, its panel
        // shows and nothing is read.
        TestApp.Click(dlg, "btnLeft");
        Assert.True(dlg.ftUnValidPanel.gameObject.activeSelf);
        Assert.Empty(ScanFrames(30));
        Assert.Equal(-600, dlg.rtScrollContent.anchoredPosition.x);

        // Back on the valid one the code is read with it; the core refuses the code.
        CameraAllowed();
        TestApp.Click(dlg, "btnRight");
        Assert.False(dlg.ftUnValidPanel.gameObject.activeSelf);
        AssertEvent(ScanFrames(30).Single(), CrtlIdDef.AppMain_QRCodeLoginDlg, "login", "liam01", "QR-RULES");
        TestApp.FromCore(CppMsgId.QrCodeLoginResult, TestApp.StrInfo("13"));
        TestApp.Frames();
        Assert.False(GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf);
        Assert.Equal("扫码登录失败：二维码已失效，请重新扫描", GuiCommonDlg.Instance.dlgOk.txtMsg.text);

        // Its OK scans again.
        WebCamTexture.SetFrame(FrameSize, FrameSize, Frame(null));
        CameraAllowed();
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        WebCamTexture.SetFrame(FrameSize, FrameSize, Frame("QR-AGAIN"));
        AssertEvent(ScanFrames(30).Single(), CrtlIdDef.AppMain_QRCodeLoginDlg, "login", "liam01", "QR-AGAIN");
    }
}
