/*
 * Checks how safety notices are stored, listed and marked read: they arrive from the box server or
 * as native core log entries, and are kept per box account. Other tests cover server dialog boxes,
 * the info dialog's web views, the settings dialog, the instructions pages, the secret token
 * window and pushed notice payloads. Account reports an account and reloads the notice store, so a
 * test proves something was saved by switching to another account and back. NewAccount gives each
 * test a new random account, so notices stored by earlier runs never show up in its list. All
 * tests share the AppManager notice store and the common dialogs.
 */
using System;
using System.Collections.Generic;
using AppLogic;
using CppInterface;
using CppMsg;
using DrabeNex;
using MyGUI.CommonDlg;
using NetMsg;
using Network;
using UnityEngine;
using Xunit;

public class NoticeTests
{
    /// <summary>
    /// The notice store of the shared AppManager; every test reads and reloads this one instance.
    /// </summary>
    private static SafetyNoticeData Notices
    {
        get { return Singleton<AppManager>.Instance.safetyNoticeData; }
    }

    private static long Now
    {
        // The current time stamp parsed to a number. The tests subtract 86400 from it per day, so
        // it counts seconds.
        get { return long.Parse(Base.TimeStamp.GetNowTimeStamp()); }
    }

    /// <summary>The native core reports this box account; the notice store loads its file as login has it do.</summary>
    private static string Account(string account)
    {
        // Queues the account reply twice, then LoadData reloads the notice list for that account.
        TestApp.InfoReply(account);
        TestApp.InfoReply(account);
        Notices.LoadData();
        return account;
    }

    private static string NewAccount()
    {
        // A 139 prefix plus the first eight hex digits of a new GUID gives an eleven-character,
        // phone-like account that differs on each call.
        return Account("139" + Guid.NewGuid().ToString("N").Substring(0, 8));
    }

    private static List<SafetyNoticeItem> Cells(SafetyNoticeDlg dlg)
    {
        List<SafetyNoticeItem> cells = new List<SafetyNoticeItem>();
        // Rows are read by child index, so the day header rows are included along with the notice
        // rows.
        for (int i = 0; i < dlg.loopVerticalScrollRect.content.childCount; i++)
        {
            cells.Add(dlg.loopVerticalScrollRect.content.GetChild(i).GetComponent<SafetyNoticeItem>());
        }
        return cells;
    }

    /// <summary>Blank inactive children of a prefab, as its pages or dots.</summary>
    private static SecureNotifyInfo Info(SafetyNoticeType type, string passport, long timeStamp, string param)
    {
        // Packs a notice the way the box server sends it. The time stamp is narrowed to uint,
        // which fits current seconds.
        SecureNotifyInfo info = new SecureNotifyInfo();
        info.type = (int)type;
        info.passport = passport;
        info.timeStamp = (uint)timeStamp;
        info.param = param;
        return info;
    }

    [Fact]
    public void NoticesFromTheBoxServerAreKeptShownAndMarkedRead()
    {
        TestServer server = TestApp.ConnectBoxServer();
        string account = NewAccount();
        long now = Now;

        MsgSecureNotifyS2C msg = new MsgSecureNotifyS2C();
        // Dated two days before now, so this notice falls under a different day header from the
        // offline notice.
        msg.info.Add(Info(SafetyNoticeType.NotifyType_lockGame, "13812345678", now - 2 * 86400, ""));
        msg.info.Add(Info(SafetyNoticeType.NotifyType_Offline, "13812345678", now, "北京"));
        TestApp.InfoReply(account);
        server.Send(MessageId._MsgSecureNotifyS2C, msg);
        // The push is handled over several frames; pumping stops once both notices are stored.
        Assert.True(TestApp.FramesUntil(() => Notices.SafetyNoticeList.Count == 2));

        // Kept in the account's file: another account sees none, this one reads them back.
        Account("13900000000");
        Assert.Empty(Notices.SafetyNoticeList);
        Account(account);
        // True while unread notices exist. The last test shows it turning false once every notice
        // is read.
        Assert.True(Notices.GetNoticeState());

        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, null);
        SafetyNoticeDlg dlg = TestApp.Shown<SafetyNoticeDlg>();
        List<SafetyNoticeItem> cells = Cells(dlg);
        // Newest first, each day under its own header.
        Assert.Equal(4, cells.Count);
        Assert.False(dlg.panelNone.activeSelf);
        Assert.Equal("今天", cells[0].TimeSplite_UnRead.text);
        Assert.Equal("[未读]下线通知", cells[1].mTitle_UnRead.text);
        Assert.Equal("您的账号已在北京登录，本机已下线", cells[1].mText_UnRead.text);
        Assert.True(cells[1].tfUnReadPanel.gameObject.activeSelf);
        // Older days get the local date as year/month/day with a trailing space, instead of a
        // word.
        Assert.Equal(DateTime.Now.Date.AddDays(-2).ToString("yyyy/M/d "), cells[2].TimeSplite_UnRead.text);
        // Inside this text the passport 13812345678 keeps two digits at each end around seven
        // stars. The account mask elsewhere keeps three in front instead.
        Assert.Equal("通行证13*******78的游戏已锁定", cells[3].mText_UnRead.text);

        // Opening a notice marks it read, in the file too, and shows its detail.
        cells[1].OnPointerClick(null);
        Assert.True(cells[1].tfReadPanel.gameObject.activeSelf);
        Assert.Equal("下线通知", cells[1].mTitle.text);
        NoticeInfoDlg info = TestApp.Shown<NoticeInfoDlg>();
        Assert.Equal("下线通知", info.TxtTitle.text);
        Assert.Equal("尊敬的用户：您的账号已在北京登录，本机已下线", info.TxtInfo.text);
        Assert.True(info.ImgPhoneIco.gameObject.activeSelf);
        Account("13900000000");
        Account(account);
        // The states come from the file reloaded by the two Account calls: one notice is now read
        // (1) and the other is still unread (0).
        Assert.Equal(new[] { 1, 0 }, Notices.SafetyNoticeList.ConvertAll(n => n.State));
    }

    [Fact]
    public void ANoticeLogFromTheNativeCoreIsKeptWithItsAccountsMasked()
    {
        TestApp.Start();
        string account = NewAccount();
        long now = Now;
        // Each log entry is a type, a passport, a time stamp and an optional parameter, all as
        // strings.
        TestApp.FromCore(CppMsgId.SafetyNoticeLogResult, TestApp.StrInfo("0", "13812345678", now.ToString(), "上海"));
        TestApp.FromCore(CppMsgId.SafetyNoticeLogResult, TestApp.StrInfo("1", "passport1", (now - 60).ToString(), "13987654321"));
        TestApp.FromCore(CppMsgId.SafetyNoticeLogResult, TestApp.StrInfo("2", "passport1", (now - 120).ToString()));
        TestApp.Frames();

        Account("13900000000");
        Account(account);
        List<SafetyNotice> list = Notices.SafetyNoticeList;
        // Three entries go in but only two are kept: the type 2 entry, which has no parameter, is
        // not among them.
        Assert.Equal(new[] { (int)SafetyNoticeType.NotifyType_Offline, (int)SafetyNoticeType.NotifyType_Bind }, list.ConvertAll(n => n.NotifyType));
        // Phone-like values keep three digits in front and two at the end around six stars;
        // passport1 is stored as it is.
        Assert.Equal(new[] { "138******78", "passport1" }, list.ConvertAll(n => n.Passport));
        Assert.Equal(new[] { "上海", "139******21" }, list.ConvertAll(n => n.Param));
        // Time stamps are stored as strings, so the entry's own text comes back unchanged.
        Assert.Equal((now - 60).ToString(), list[1].TimeStamp);
    }

    [Fact]
    public void AServerDialogBoxShowsItsTextAndTheAnswerClosesIt()
    {
        TestServer server = TestApp.ConnectBoxServer();
        GuiCommonDlg dlgs = GuiCommonDlg.Instance;
        // A wait dialog is already up, and the server's box is expected to replace it.
        dlgs.dlgWait.ShowMsg("请稍候");

        MsgDialogBox box = new MsgDialogBox();
        box.content = "是否继续？";
        box.dlType = MsgDialogBox.DialogType.CONFIRM_CANCEL;
        box.opt = MsgDialogBox.OptType.NONE;
        // CONFIRM_CANCEL brings up the OK/cancel dialog; CONFIRM further down brings up the
        // OK-only dialog.
        server.Send(MessageId.MsgDialogBox, box);
        Assert.True(TestApp.FramesUntil(() => dlgs.dlgOkCancel.gameObject.activeSelf));
        Assert.Equal("是否继续？", dlgs.dlgOkCancel.txtMsg.text);
        Assert.False(dlgs.dlgWait.gameObject.activeSelf);
        // The box passes no title nor labels: the box shows those its view holds.
        Assert.NotEqual("", dlgs.dlgOkCancel.txtOkCancelTitleText.text);
        Assert.NotEqual("", dlgs.dlgOkCancel.txtOkCancelbtnOkText.text);
        Assert.NotEqual("", dlgs.dlgOkCancel.txtOkCancelbtnCancelText.text);
        TestApp.Click(dlgs.dlgOkCancel, "rectBtnOk_Cancel");
        Assert.False(dlgs.dlgOkCancel.gameObject.activeSelf);

        // The same message object is sent again with new content and a new type.
        box.content = "操作完成";
        box.dlType = MsgDialogBox.DialogType.CONFIRM;
        server.Send(MessageId.MsgDialogBox, box);
        Assert.True(TestApp.FramesUntil(() => dlgs.dlgOk.gameObject.activeSelf));
        Assert.Equal("操作完成", dlgs.dlgOk.txtMsg.text);
        TestApp.Click(dlgs.dlgOk, "rectBtnOk");
    }

    [Fact]
    public void TheInfoDialogShowsEachPageInItsWebViewExceptUnderAnotherDialog()
    {
        TestApp.Start();
        // No common dialog is left open over the main screen.
        GUIBaseWindow common = AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
        if (common != null)
        {
            common.gameObject.SetActive(false);
        }
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.InfoDlg);
        AppLogic.MainScene.Info.GuiInfoDlg dlg = TestApp.Shown<AppLogic.MainScene.Info.GuiInfoDlg>();
        // Each tab button loads its own web view. Switching to the other tab hides the first view,
        // as the gw check after btnLt shows.
        TestApp.Click(dlg, "btnGw");
        TestApp.Frames();
        UniWebView gw = dlg.webviewGw.GetComponent<UniWebView>();
        Assert.Equal("http://127.0.0.1/gw/", gw.CurrentUrl);
        Assert.True(gw.Visible);

        TestApp.Click(dlg, "btnLt");
        UniWebView lt = dlg.webviewLt.GetComponent<UniWebView>();
        Assert.Equal("http://127.0.0.1/lt/", lt.CurrentUrl);
        Assert.True(lt.Visible);
        Assert.False(gw.Visible);

        // Hidden while a common dialog is up, shown again after it.
        GuiCommonDlg.Instance.dlgOk.ShowMsg("提示");
        TestApp.Frames();
        Assert.False(lt.Visible);
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        TestApp.Frames();
        Assert.True(lt.Visible);

        // A page followed inside the view can be gone back from.
        lt.Navigate("http://127.0.0.1/lt/news");
        TestApp.Frames();
        // The back button shows only after a page has been followed inside the view.
        Assert.True(dlg.btnPre.gameObject.activeSelf);
        TestApp.Click(dlg, "btnPre");
        Assert.Equal("http://127.0.0.1/lt/", lt.CurrentUrl);
    }

    [Fact]
    public void SettingsShowTheAccountOpenHelpAndLogOut()
    {
        TestApp.Start();
        TestApp.Frames();
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        TestApp.Frames();
        // The account is reported after the main dialog is up, and the settings dialog shows it
        // masked as three digits in front and two at the end.
        TestApp.InfoReply("13812345678");
        TestApp.Click(TestApp.Shown<AppLogic.MainScene.Common.GuiMainTopPanel>(), "btnSettings");
        AppSettingsDlg dlg = TestApp.Shown<AppSettingsDlg>();
        Assert.Equal("138******78", dlg.accountText.text);
        Assert.Equal("关于", dlg.aboutText.text);

        // Without a network the version check only says so.
        NetworkReachability reachability = Application.internetReachability;
        // Reachability is forced off only for the two clicks and then put back before the assert.
        Application.internetReachability = NetworkReachability.NotReachable;
        TestApp.Click(dlg, "btnAbout");
        TestApp.Click(dlg, "aboutSubPanel/btnUpdate");
        Application.internetReachability = reachability;
        Assert.Equal("网络不可用，不能检查更新", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);

        // Help opens in the web view; return goes back through its pages first.
        TestApp.Click(dlg, "btnHelp");
        GuiWebView web = TestApp.Shown<GuiWebView>();
        UniWebView view = web.GetComponent<UniWebView>();
        Assert.Equal("帮助", web.txtTitle.text);
        Assert.Equal("http://127.0.0.1/help/", view.CurrentUrl);
        Assert.True(view.Visible);
        // One page deep: the first return goes back to the help start page and leaves the view
        // shown with its close button, and the second return leaves the web view.
        view.Navigate("http://127.0.0.1/help/2");
        TestApp.Click(web, "btnReturn");
        Assert.Equal("http://127.0.0.1/help/", view.CurrentUrl);
        Assert.True(web.btnClose.gameObject.activeSelf);
        TestApp.Click(web, "btnReturn");
        Assert.Same(dlg, TestApp.Shown<AppSettingsDlg>());
        Assert.False(view.Visible);

        // Opened again, the page may close itself: back to settings.
        TestApp.Frames();
        TestApp.Click(dlg, "btnHelp");
        view = web.GetComponent<UniWebView>();
        Assert.True(view.Visible);
        // RequestClose returning true closes the web view and goes back to settings, the same as
        // the return button.
        Assert.True(view.RequestClose());
        Assert.Same(dlg, TestApp.Shown<AppSettingsDlg>());
        Assert.False(view.Visible);

        // Drains earlier calls, so Find below matches the event produced by logout and not an
        // older GuiEvent.
        TestApp.TakeCalls();
        TestApp.Click(dlg, "btnLogout");
        // Logout asks for confirmation first. Only after OK does the dialog close and the logout
        // control id reach the core.
        TestApp.Click(GuiCommonDlg.Instance.dlgOkCancel, "rectBtnOk");
        Assert.False(dlg.gameObject.activeSelf);
        NativeCoreStub.Call call = TestApp.TakeCalls().Find(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent);
        Assert.Equal((int)CrtlIdDef.AppMain_LogoutBtn, TestApp.Deserialize<CppMsgGuiEvent>(call.Data).nCtrlId);
    }

    [Fact]
    public void TheInstructionsShowThePageAsked()
    {
        TestApp.Start();
        // The info string picks the panel index. Showing the dialog again with 0 leaves only panel
        // 0 active.
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, TestApp.StrInfo("3"));
        InstructionsDlg dlg = TestApp.Shown<InstructionsDlg>();
        Assert.True(dlg.panels[3].activeSelf);
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, TestApp.StrInfo("0"));
        Assert.True(dlg.panels[0].activeSelf);
        Assert.False(dlg.panels[3].activeSelf);
    }

    [Fact]
    public void TheSecretTokenWindowHandsTheTokenToItsCaller()
    {
        TestApp.Start();
        List<string> tokens = new List<string>();

        // The callback receives the entered token. The second ShowDlg below also passes a
        // countdown flag and two seconds.
        GameLogic.Login.GuiSecretTokenWnd.ShowDlg(t => tokens.Add(t));
        GameLogic.Login.GuiSecretTokenWnd wnd = TestApp.Shown<GameLogic.Login.GuiSecretTokenWnd>();
        Assert.Equal("确定", wnd.txtSecretTokenOk.text);
        // An empty token is refused with its message.
        TestApp.Click(wnd, "btnSecretTokenOk");
        Assert.Empty(tokens);
        Assert.Equal("请输入私密码", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");

        // Seven digits are pressed, yet after one delete five dots are on and the token is 12345.
        // So input stops at six digits, and delete removes the last one.
        foreach (int n in new[] { 1, 2, 3, 4, 5, 6, 7 })
        {
            TestApp.Click(wnd, "btnNum" + n);
        }
        TestApp.Click(wnd, "btnDel");
        Assert.Equal(new[] { true, true, true, true, true, false }, Array.ConvertAll(wnd.dots, d => d.activeSelf));
        TestApp.Click(wnd, "btnSecretTokenOk");
        Assert.Equal(new[] { "12345" }, tokens);
        Assert.False(wnd.gameObject.activeSelf);

        // Shown again with a countdown it starts empty; at its end it goes back, telling the
        // caller with an empty token.
        GameLogic.Login.GuiSecretTokenWnd.ShowDlg(t => tokens.Add("back:" + t), true, 2);
        Assert.False(wnd.dots[0].activeSelf);
        Assert.Equal("确定（2秒）", wnd.ctrlShowCountDown.txtCtrl.text);
        // Frames are pumped through the two-second countdown, which ends by calling back with an
        // empty token.
        Assert.True(TestApp.FramesUntil(() => tokens.Count == 2));
        Assert.Equal(new[] { "12345", "back:" }, tokens);
    }

    private static string Payload(int umengType, long timeStamp, string text)
    {
        // The JSON body of a push, with the type and time stamp written as strings and the
        // passport fixed.
        return "{\"Text\":\"" + text + "\",\"SecureNotifyType\":\"" + umengType + "\",\"timeStamp\":\"" + timeStamp + "\",\"passport\":\"13812345678\",\"param\":\"\"}";
    }

    [Fact]
    public void APushedNoticeOpensItsDetailOnceOnlineAndItsAlertByType()
    {
        TestServer server = TestApp.ConnectBoxServer();
        string account = NewAccount();
        long now = Now;
        MsgSecureNotifyS2C msg = new MsgSecureNotifyS2C();
        // A replay notice, the only one stored for this new account.
        msg.info.Add(Info(SafetyNoticeType.NotifyType_Replay, "13812345678", now, "passport2"));
        TestApp.InfoReply(account);
        server.Send(MessageId._MsgSecureNotifyS2C, msg);
        Assert.True(TestApp.FramesUntil(() => Notices.SafetyNoticeList.Count == 1));

        // Tapped before login: only marked; the next flush (here a notice push) opens it, once.
        Notices.IsOnLine = false;
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, null);
        // While the store is offline the jump is only recorded, so the notice list stays on top.
        Notices.JumpNoticeInfoDlg(Payload(2, now, "通行证已重新绑定"));
        Assert.Equal(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, AppMainScene.CurrShowDlgAppCommon);
        TestApp.InfoReply(account);
        server.Send(MessageId._MsgSecureNotifyS2C, new MsgSecureNotifyS2C());
        Assert.True(TestApp.FramesUntil(() => AppMainScene.CurrShowDlgAppCommon == AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg));
        Assert.Equal("绑定通知", TestApp.Shown<NoticeInfoDlg>().TxtTitle.text);
        // The opened notice is the stored one, and opening it marked it read.
        Assert.Equal(1, Notices.SafetyNoticeList[0].State);
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, null);
        // A second flush after the detail was shown opens nothing, so the recorded jump is used
        // once.
        Notices.FlushJumpAction();
        Assert.Equal(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, AppMainScene.CurrShowDlgAppCommon);

        // The alert shown for a push: rebinding types ask, others tell, a replay shows nothing.
        GuiCommonDlg dlgs = GuiCommonDlg.Instance;
        // Payload type 9 asks with OK/cancel and a rebind label, type 2 opens no OK dialog, and
        // type 3 tells with an OK dialog.
        Notices.OpenDialg(Payload(9, now, "游戏密码已修改"));
        Assert.True(dlgs.dlgOkCancel.gameObject.activeSelf);
        Assert.Equal("游戏密码已修改", dlgs.dlgOkCancel.txtMsg.text);
        Assert.Equal("重新绑定", dlgs.dlgOkCancel.txtOkCancelbtnOkText.text);
        TestApp.Click(dlgs.dlgOkCancel, "rectBtnOk_Cancel");
        Notices.OpenDialg(Payload(2, now, "重复"));
        Assert.False(dlgs.dlgOk.gameObject.activeSelf);
        Notices.OpenDialg(Payload(3, now, "已设置密保邮箱"));
        Assert.Equal("已设置密保邮箱", dlgs.dlgOk.txtMsg.text);
        Assert.Equal("知道了", dlgs.dlgOk.txtOkBtn.text);
        TestApp.Click(dlgs.dlgOk, "rectBtnOk");
    }

    [Fact]
    public void LeavingTheNoticeListMarksEveryNoticeRead()
    {
        TestApp.Start();
        string account = NewAccount();
        long now = Now;
        TestApp.FromCore(CppMsgId.SafetyNoticeLogResult, TestApp.StrInfo("0", "13812345678", now.ToString(), "上海"));
        // An offline notice from now and an unbind notice from one day earlier, both unread.
        TestApp.FromCore(CppMsgId.SafetyNoticeLogResult, TestApp.StrInfo("2", "passport1", (now - 86400).ToString(), "13987654321"));
        TestApp.Frames();
        Assert.True(Notices.GetNoticeState());

        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, null);
        SafetyNoticeDlg dlg = TestApp.Shown<SafetyNoticeDlg>();
        // Row 2 is the previous day's header, shown as a word rather than a date.
        Assert.Equal("昨天", Cells(dlg)[2].TimeSplite_UnRead.text);
        // Yesterday's unbind notice, in the list and opened; the other one stays unread.
        Assert.Equal("通行证pa*****t1已与139******21解除绑定", Cells(dlg)[3].mText_UnRead.text);
        Cells(dlg)[3].OnPointerClick(null);
        NoticeInfoDlg info = TestApp.Shown<NoticeInfoDlg>();
        Assert.Equal("解绑通知", info.TxtTitle.text);
        // Unlike the list row, the detail text leaves out the masked passport.
        Assert.Equal("尊敬的用户：通行证已与139******21解除绑定", info.TxtInfo.text);
        TestApp.Click(info, "btnReturn");
        // Leaving the list through its return button is what marks every notice read and saves the
        // states.
        TestApp.Click(dlg, "btnReturn");
        Assert.False(dlg.gameObject.activeSelf);
        Account("13900000000");
        Account(account);
        Assert.Equal(new[] { 1, 1 }, Notices.SafetyNoticeList.ConvertAll(n => n.State));
        // With both notices read after the reload, no unread notice is left.
        Assert.False(Notices.GetNoticeState());
    }

}
