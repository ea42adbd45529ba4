/*
 * Drives the passport dialogs through a stubbed native core and a loopback account service,
 * checking both what the dialogs show and the GuiEvent requests they send back. The native core's
 * side is scripted: TestApp.InfoReply queues answers to its info queries, TestApp.FromCore
 * delivers its messages, and TestApp.TakeCalls drains what the app sent, which GuiEvents filters.
 * ReportPassports queues the info replies a passport list needs before it delivers that list, so
 * the replies must come first. AccountService swaps the service URLs in the common config for a
 * local HttpListener for as long as it lives. Each test creates it before opening the add dialog,
 * so the dialog's sign-in setup reaches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AppLogic;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using Base.Elroria;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds one instance per test and calls Dispose after it, so each test ends with the shared
/// common dialogs closed and the next one does not read a stale message.
/// </summary>
public class PassportTests : IDisposable
{
    /// <summary>The common dialogs the passport and QR dialogs show, none of them open.</summary>
    internal static void CommonDialogs()
    {
        TestApp.Start();
        // The tests read dlgOk, dlgOkCancel and dlgTip2 text to see which message came last, so
        // every test starts with none of them open.
        GuiCommonDlg.Instance.CloseAll();
    }

    /// <summary>
    /// Builds one entry of a native passport list; current marks it as the default passport, which
    /// the list dialog shows with its current tip.
    /// </summary>
    internal static CppMsgPassportInfo Passport(string name, CppMsgPassportInfo.PassportState state, bool current = false)
    {
        CppMsgPassportInfo info = new CppMsgPassportInfo();
        info.passportName = name;
        info.state = state;
        info.bIsCurrPassport = current;
        return info;
    }

    /// <summary>
    /// The native core reports the passport list; the box account is asked once for each active
    /// passport (its safety check data) and once to save the list.
    /// </summary>
    internal static void ReportPassports(string box, params CppMsgPassportInfo[] infos)
    {
        // The replies are queued before the list is delivered because handling the list queries
        // the box account then. For alice01 (NORMAL) and bob (UNVALID), two replies are queued:
        // one for alice01's check data and one for the save.
        CppMsgPassportInfoList list = new CppMsgPassportInfoList();
        list.infos.AddRange(infos);
        // Only NORMAL passports get a reply of their own; UNVALID ones are not asked about.
        foreach (CppMsgPassportInfo info in infos.Where(i => i.state == CppMsgPassportInfo.PassportState.NORMAL))
        {
            TestApp.InfoReply(box);
        }
        // The reply for the save also decides the folder the list file lands in, as the first test
        // checks under PersistentPath/boxList.
        TestApp.InfoReply(box);
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, list);
        // One frame lets the PassportInfoHadReflash listeners refresh any open list dialog.
        TestApp.Frames();
    }

    internal static List<CppMsgGuiEvent> GuiEvents()
    {
        // TakeCalls empties the recorded calls, so calling GuiEvents and dropping its result
        // clears earlier requests before the step under test.
        return TestApp.TakeCalls().Where(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent)
            .Select(c => TestApp.Deserialize<CppMsgGuiEvent>(c.Data)).ToList();
    }

    internal static void AssertEvent(CppMsgGuiEvent e, CrtlIdDef id, params string[] infos)
    {
        // Compares the control id as an int and the infos in order and in full, so an extra or
        // missing string fails the assertion.
        Assert.Equal((int)id, e.nCtrlId);
        Assert.Equal(infos, e.infos.ToArray());
    }

    public void Dispose()
    {
        // Closes only the common dialogs; scene dialogs such as the passport list are left as they
        // are.
        GuiCommonDlg.Instance.CloseAll();
    }

    /// <summary>
    /// AddRow is the add row instance under the list's scroll content; Menu is the prefix of the
    /// buttons in a row's operation menu.
    /// </summary>
    private const string AddRow = "tfScrollContent/PassportAddItem(Clone)", Menu = "panelOperMenuParent/panelOperMenu/";

    // Presses the passport's row and holds it until its menu opens, then does what is given, still holding.
    private static void LongPress(GuiPassportListDlg list, string passport, Action whileHeld = null)
    {
        // Rows show names in masked form, so the wanted row is found by comparing with
        // TransForShow of the plain name; inactive rows are skipped.
        EventTrigger row = list.tfScrollContent.GetComponentsInChildren<GuiPassportListItem>()
            .First(r => r.gameObject.activeInHierarchy && r.txtPassPortName.text == PassportInfoMgr.TransForShow(passport)).GetComponent<EventTrigger>();
        row.OnPointerDown(null);
        // The menu opens only after the press has lasted some frames; FramesUntil gives false if
        // it never opens, and the test fails there.
        Assert.True(TestApp.FramesUntil(() => list.panelOperMenu.gameObject.activeInHierarchy));
        // whileHeld runs before the release, so a test can see what the dialog does while the
        // finger is still down.
        whileHeld?.Invoke();
        row.OnPointerUp(null);
    }

    private static GuiPassportListDlg ShowList()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg);
        TestApp.Frames();
        return TestApp.Shown<GuiPassportListDlg>();
    }

    private static List<string> ShownRows(GuiPassportListDlg dlg)
    {
        // A row's text gets a trailing "*" when its current tip is shown, so "al***01*" is the
        // masked alice01 marked as default.
        return dlg.GetComponentsInChildren<GuiPassportListItem>().Where(i => i.gameObject.activeInHierarchy)
            .Select(i => i.txtPassPortName.text + (i.txtCurrtTip.gameObject.activeSelf ? "*" : "")).ToList();
    }

    [Fact]
    public void ThePassportListFollowsTheNativeCoreAndIsSavedPerBoxAccount()
    {
        CommonDialogs();
        // The counter and its listener are removed in the finally block, so later tests don't add
        // to it.
        int raised = 0;
        Action count = () => raised++;
        MessageHelper.AddListener(MessageName.PassportInfoHadReflash, count);
        try
        {
            ReportPassports("boxList", Passport("alice01", CppMsgPassportInfo.PassportState.NORMAL, true),
                Passport("bob", CppMsgPassportInfo.PassportState.UNVALID));
            // A single list report raises PassportInfoHadReflash once.
            Assert.Equal(1, raised);
            // The bound count includes the UNVALID passport: alice01 and bob make 2.
            Assert.Equal(2, PassportInfoMgr.Instance.GetBingPassportCount());
            Assert.Equal("alice01", PassportInfoMgr.Instance.GetCurrPassport().passportName);
            Assert.True(File.Exists(Path.Combine(TestApp.PersistentPath, "boxList", "PassportInfo.xml")));

            // A new manager reads back what the report saved; its load queries the box account, so
            // the reply is queued first and points it at the same folder.
            PassportInfoMgr reread = new PassportInfoMgr();
            TestApp.InfoReply("boxList");
            reread.LoadInfoFromFile();
            Assert.Equal(CppMsgPassportInfo.PassportState.UNVALID, reread.GetInfo("bob").state);
            Assert.True(reread.GetInfo("alice01").bIsCurrPassport);

            // The list dialog shows the rows, masked, the current one marked.
            GuiPassportListDlg dlg = ShowList();
            // Both names are masked, and only the current passport carries the "*".
            Assert.Equal(new[] { "al***01*", "b*b" }, ShownRows(dlg));

            // A second request within a second is not sent: the list is announced again instead.
            TestApp.Frames((int)(1 / Player.Program.FrameTime) + 1);
            // Drops the events sent so far, including the list dialog's own request, so only the
            // two requests below are counted.
            GuiEvents();
            raised = 0;
            // Two requests in a row: the first goes to the core, and the second falls inside the
            // second and only announces the known list again.
            PassportInfoMgr.Instance.ReqPassportInfo();
            PassportInfoMgr.Instance.ReqPassportInfo();
            TestApp.Frames();
        }
        finally
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, count);
        }
        // Checked after the listener is removed: exactly one ReqPassportInfo event went out, and
        // the one announcement came from the throttled call.
        AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_PassportListDlg, "ReqPassportInfo");
        Assert.Equal(1, raised);
    }

    [Fact]
    public void APassportIsAddedWithItsPasswordAndAVerificationCode()
    {
        CommonDialogs();
        ShowList();
        // The using block restores the config URLs even when an assertion inside it throws.
        using (AccountService service = new AccountService())
        {
            // The add row opens the dialog, which signs in to the account service first.
            TestApp.Click(TestApp.Shown<GuiPassportListDlg>(), AddRow);
            GuiAddPassportDlg dlg = TestApp.Shown<GuiAddPassportDlg>();
            // The dialog's first post is the sign-in setup; waiting for the wait dialog to close
            // as well makes sure its answer has been handled.
            Assert.True(TestApp.FramesUntil(() => service.Requests.Count == 1 && !GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf));

            // Next waits for a name and a password.
            Assert.False(dlg.btnNext.interactable);
            // The name is typed with spaces around it; the Next event below carries "carol88", so
            // the name is trimmed.
            TestApp.Type(dlg, "edtPassportName", " carol88 ");
            Assert.False(dlg.btnNext.interactable);
            TestApp.Type(dlg, "edtPassWord", "pw123");
            // The eye shows the password, keeping what was typed.
            TestApp.Click(dlg, "imgHidePassword");
            Assert.Equal(InputField.ContentType.Standard, dlg.edtPassWord.contentType);
            TestApp.Frames();
            Assert.Equal("pw123", dlg.edtPassWord.text);
            // Next makes an info query of the core before it signs in; the queued "false" answers
            // it.
            TestApp.InfoReply("false");
            GuiEvents();
            TestApp.Click(dlg, "btnNext");
            // The service returns the token encrypted with its key, and the event carries
            // "token:carol88" in plain text, so the dialog decrypts it before passing it on.
            Assert.True(TestApp.FramesUntil(() => GuiEvents().Any(e => e.nCtrlId == (int)CrtlIdDef.AppMain_AddPassportDlg_NextBtn &&
                e.infos.SequenceEqual(new[] { "carol88", "token:carol88" }))));
            Assert.Equal("carol88", service.SignedInName);
            // The password reaches the service in the form MD5ForPassword gives, not as typed.
            Assert.Equal(Acount99ReqHelper.MD5ForPassword("pw123"), service.SignedInPassword);

            // The core binds it and has a code sent to the phone: the code dialog opens.
            TestApp.FromCore(CppMsgId.PassportLoginResult, TestApp.StrInfo("success"));
            // The second string of the code result is the masked phone number the dialog fills in.
            TestApp.FromCore(CppMsgId.PassportReqVericodeResult, TestApp.StrInfo("success", "138****0000"));
            TestApp.Frames();
            GuiAddPassportVericodeDlg code = TestApp.Shown<GuiAddPassportVericodeDlg>();
            Assert.NotNull(code);
            Assert.Equal("138****0000", code.edtSecretPhone.text);
            // A minute on, another code can be asked for.
            TestApp.Frames(61 * 30);
            GuiEvents();
            TestApp.Click(code, "btnGetVeriCode");
            AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_AddPassportVericodeDlg_GetVeriCodeBtn, "carol88");

            // A code in the wrong form can't be sent; a right one goes to the core.
            TestApp.Type(code, "edtVeriCode", "12ab");
            // "12ab" is not in the accepted code form, so Next stays disabled.
            Assert.False(code.btnNext.interactable);
            TestApp.Type(code, "edtVeriCode", "246810");
            TestApp.Click(code, "btnNext");
            AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_AddPassportVericodeDlg_OkBtn, "carol88", "246810");

            // A wrong code shows its reason; the right one returns to the list.
            TestApp.FromCore(CppMsgId.PassportVericodeResult, TestApp.StrInfo("11", ""));
            TestApp.Frames();
            Assert.Equal("验证失败：验证码错误", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
            TestApp.FromCore(CppMsgId.PassportVericodeResult, TestApp.StrInfo("success"));
            TestApp.Frames();
            Assert.Equal("验证成功", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
            // Back in the list, the refreshed list marks the new passport.
            ReportPassports("boxAdd", Passport("carol88", CppMsgPassportInfo.PassportState.NORMAL, true));
            GuiPassportListItem row = TestApp.Shown<GuiPassportListDlg>().GetComponentsInChildren<GuiPassportListItem>().First(i => i.gameObject.activeInHierarchy);
            Assert.Equal("ca***88*", ShownRows(TestApp.Shown<GuiPassportListDlg>()).Single());
            // The current passport's row is drawn in pure green.
            Assert.Equal(new Color(0f, 1f, 0f, 1f), row.txtPassPortName.color);
        }
    }

    [Fact]
    public void APictureCodeIsAskedWhenTheServiceWantsOne()
    {
        CommonDialogs();
        ReportPassports("boxCode", Passport("jill01", CppMsgPassportInfo.PassportState.NORMAL, true));
        GuiPassportListDlg list = ShowList();
        using (AccountService service = new AccountService())
        {
            // Set before the dialog opens, so the sign-in setup answer already carries the
            // picture.
            service.CodeImage = new byte[] { 1, 2, 3 };
            TestApp.Click(list, AddRow);
            GuiAddPassportDlg dlg = TestApp.Shown<GuiAddPassportDlg>();
            Assert.True(TestApp.FramesUntil(() => service.Requests.Count == 1 && !GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf));
            // The picture shows with its layout's Next, which refuses a missing code.
            Assert.Equal(new byte[] { 1, 2, 3 }, ((Texture2D)dlg.riCheckImg.texture).EncodeToPNG());
            // With a picture code the plain Next is hidden; rtfBtnNextShowCheckCode takes its
            // place.
            Assert.False(dlg.btnNext.gameObject.activeSelf);
            TestApp.Type(dlg, "edtPassportName", "ivy07");
            TestApp.Type(dlg, "edtPassWord", "pw");
            TestApp.Click(dlg, "rtfBtnNextShowCheckCode");
            // An empty picture code is refused before any sign-in post.
            Assert.Equal("请输入图片验证码", GuiCommonDlg.Instance.dlgOk.txtMsg.text);

            // A tap on the picture asks another; the code typed goes with the sign-in.
            service.CodeImage = new byte[] { 4, 5 };
            TestApp.Click(dlg, "rtfCheckCodePanel/riCheckImg");
            // Tapping the picture makes a second post, a picture request, and the new bytes
            // replace the texture.
            Assert.True(TestApp.FramesUntil(() => service.Requests.Count == 2 && !GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf));
            Assert.Equal(new byte[] { 4, 5 }, ((Texture2D)dlg.riCheckImg.texture).EncodeToPNG());
            TestApp.Type(dlg, "rtfCheckCodePanel/edtCheckCode", "x7k2");
            TestApp.InfoReply("false");
            GuiEvents();
            TestApp.Click(dlg, "rtfBtnNextShowCheckCode");
            Assert.True(TestApp.FramesUntil(() => GuiEvents().Any(e => e.nCtrlId == (int)CrtlIdDef.AppMain_AddPassportDlg_NextBtn)));
            // The typed picture code is the third field of the sign-in post.
            Assert.Equal("x7k2", service.SignedInCode);
            // A forgotten password opens its help page.
            TestApp.Click(dlg, "btnForgetPassword");
            // The help dialog opens on its seventh panel.
            Assert.True(TestApp.Shown<InstructionsDlg>().panels[6].activeSelf);
            TestApp.Click(dlg, "btnReturn");
        }
    }

    [Fact]
    public void AddingIsRefusedAtTheLimitAndEachRefusalShowsItsReason()
    {
        CommonDialogs();
        // Five UNVALID passports already fill the limit, so the add row refuses with a message.
        ReportPassports("boxRefuse", Enumerable.Range(1, 5).Select(i => Passport("full0" + i, CppMsgPassportInfo.PassportState.UNVALID)).ToArray());
        GuiPassportListDlg list = ShowList();
        TestApp.Click(list, AddRow);
        Assert.Equal("绑定的通行证已达上限", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        // The refusal keeps the add dialog from opening.
        Assert.Null(TestApp.Shown<GuiAddPassportDlg>());

        // Reporting a single passport for the same box lifts the limit for the rest of the test.
        ReportPassports("boxRefuse", Passport("full01", CppMsgPassportInfo.PassportState.UNVALID));
        using (AccountService service = new AccountService())
        {
            // The service fails the sign-in setup: a retry is offered, and starts it again.
            service.Broken = true;
            TestApp.Click(list, AddRow);
            GuiAddPassportDlg dlg = TestApp.Shown<GuiAddPassportDlg>();
            GuiCommonDlg_OkCancel retry = GuiCommonDlg.Instance.dlgOkCancel;
            Assert.True(TestApp.FramesUntil(() => retry.gameObject.activeSelf));
            Assert.Equal("初始化登录失败，是否重试？", retry.txtMsg.text);
            Assert.Equal("重试", retry.txtOkCancelbtnOkText.text);
            service.Broken = false;
            // Broken is cleared first so the retried setup succeeds. Failed posts are not
            // recorded, so this is the first counted request.
            TestApp.Click(retry, "rectBtnOk");
            Assert.True(TestApp.FramesUntil(() => service.Requests.Count == 1 && !GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf));
            TestApp.Type(dlg, "edtPassportName", "nick05");
            TestApp.Type(dlg, "edtPassWord", "wrong");

            // The account service does not know the name.
            service.SignInResult = ResultCodeEnum.ReLogin_User_Not_Exist;
            TestApp.InfoReply("false");
            TestApp.Click(dlg, "btnNext");
            // Two counted posts now: the retried setup and this failed sign-in.
            Assert.True(TestApp.FramesUntil(() => service.Requests.Count == 2 && !GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf));
            Assert.Equal("通行证登录失败：通行证账号不存在", GuiCommonDlg.Instance.dlgOk.txtMsg.text);

            // Signed in, the core refuses the bind with a code, then finds it bound elsewhere.
            service.SignInResult = ResultCodeEnum.ReLoginCB;
            TestApp.InfoReply("false");
            TestApp.Click(dlg, "btnNext");
            Assert.True(TestApp.FramesUntil(() => GuiEvents().Any(e => e.nCtrlId == (int)CrtlIdDef.AppMain_AddPassportDlg_NextBtn)));
            // The core's "12" is shown as the limit reason, prefixed by the bind failure text.
            TestApp.FromCore(CppMsgId.PassportLoginResult, TestApp.StrInfo("12", ""));
            TestApp.Frames();
            Assert.Equal("绑定通行证失败：绑定的通行证已达上限", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
            // "alreadybinding" carries the other box's name, and the dialog offers to rebind.
            TestApp.FromCore(CppMsgId.PassportLoginResult, TestApp.StrInfo("alreadybinding", "box9"));
            TestApp.Frames();
            Assert.Equal("nick05已绑定在box9，是否重新绑定到本账号？", GuiCommonDlg.Instance.dlgOkCancel.txtMsg.text);
            TestApp.Click(GuiCommonDlg.Instance.dlgOkCancel, "rectBtnOk");
            // Confirming sends a rebind event for the name typed, and the wait dialog stays up
            // until the core answers.
            AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_AddPassportDlg, "rebind", "nick05");
            Assert.Equal("正在重新绑定", GuiCommonDlg.Instance.dlgWait.txtMsg.text);
            TestApp.Click(dlg, "btnReturn");
            // Returning from the add dialog shows the same list dialog instance again, not a new
            // one.
            Assert.Same(list, TestApp.Shown<GuiPassportListDlg>());
        }
    }

    [Fact]
    public void APassportIsUnboundWithItsVerificationCode()
    {
        CommonDialogs();
        ReportPassports("boxUnbind", Passport("dave01", CppMsgPassportInfo.PassportState.NORMAL, true),
            Passport("erin02", CppMsgPassportInfo.PassportState.NORMAL));
        GuiPassportListDlg list = ShowList();
        // Drops the events from the list's opening so only the unbind steps are checked.
        GuiEvents();

        // A long press on a row opens its menu; unbinding is confirmed first.
        LongPress(list, "erin02");
        TestApp.Click(list, Menu + "btnUnBind");
        Assert.Equal("确定解绑该通行证吗？", GuiCommonDlg.Instance.dlgOkCancel.txtMsg.text);
        TestApp.Click(GuiCommonDlg.Instance.dlgOkCancel, "rectBtnOk");
        // Confirming only asks the core to send a code; the passport is still bound at this point.
        AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_PassportListDlg, "UnBind", "erin02");
        // A code the core cannot have sent shows its reason.
        TestApp.FromCore(CppMsgId.PassportUnBindReqVericodeResult, TestApp.StrInfo("13", ""));
        TestApp.Frames();
        Assert.Equal("解绑失败：该通行证没有绑定安全手机，收不到解绑验证码", GuiCommonDlg.Instance.dlgOk.txtMsg.text);

        // The core has the code sent: the unbind dialog opens for that passport and phone.
        TestApp.FromCore(CppMsgId.PassportUnBindReqVericodeResult, TestApp.StrInfo("success", "139****1111"));
        TestApp.Frames();
        GuiPassportUnbind unbind = TestApp.Shown<GuiPassportUnbind>();
        Assert.Equal("139****1111", unbind.edtPhoneNo.text);
        // The code button starts disabled because a code has just been sent.
        Assert.False(unbind.btnGetVeriCode.interactable);
        // A minute on, another code can be asked for.
        TestApp.Frames(61 * 30);
        // After the minute the button is enabled again and shows its plain label.
        Assert.Equal("获取验证码", unbind.txtGetVeriCode.text);
        TestApp.Click(unbind, "btnGetVeriCode");
        AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_PassportUnbindDlg_GetVeriCodeBtn, "erin02");
        // A code result that arrives while the unbind dialog is open only tells where the code
        // went and restarts the wait.
        TestApp.FromCore(CppMsgId.PassportUnBindReqVericodeResult, TestApp.StrInfo("success", "139****1111"));
        TestApp.Frames();
        Assert.Equal("验证码已发送到139****1111", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        Assert.False(unbind.btnGetVeriCode.interactable);
        Assert.False(unbind.btnNext.interactable);
        TestApp.Type(unbind, "edtVeriCode", "135790");
        TestApp.Click(unbind, "btnNext");
        AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_PassportUnbindDlg_OkBtn, "erin02", "135790");

        // The verification result reads "12" with its own table, so the same code means something
        // else here than in the other results.
        TestApp.FromCore(CppMsgId.PassportUnBindVericodeResult, TestApp.StrInfo("12", ""));
        TestApp.Frames();
        Assert.Equal("解绑失败：验证码已过期", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        TestApp.FromCore(CppMsgId.PassportUnBindVericodeResult, TestApp.StrInfo("success"));
        TestApp.Frames();
        Assert.Equal("解绑成功", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        // A successful unbind returns to the same list dialog.
        Assert.Same(list, TestApp.Shown<GuiPassportListDlg>());

        // An unbind the core refuses shows its reason.
        TestApp.FromCore(CppMsgId.PassportUnbindResult, TestApp.StrInfo("11"));
        TestApp.Frames();
        Assert.Equal("解绑失败：该通行证未绑定", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
    }

    [Fact]
    public void TheDefaultPassportIsChangedAndTheNewListLogsTheGameOut()
    {
        CommonDialogs();
        ReportPassports("boxDefault", Passport("fred01", CppMsgPassportInfo.PassportState.NORMAL, true),
            Passport("gina02", CppMsgPassportInfo.PassportState.NORMAL), Passport("hank03", CppMsgPassportInfo.PassportState.UNVALID));
        GuiPassportListDlg list = ShowList();
        GuiEvents();

        // A press held on opens the menu once: closed while still held, it stays closed.
        LongPress(list, "gina02", () =>
        {
            TestApp.Click(list, Menu + "btnClose");
            TestApp.Frames(2);
            Assert.False(list.panelOperMenu.gameObject.activeInHierarchy);
        });

        // An invalid passport's menu offers a rebind, not a switch; a valid one a switch.
        LongPress(list, "hank03");
        Assert.False(list.btnSwitch.gameObject.activeSelf);
        Assert.True(list.btnRebind.gameObject.activeSelf);
        // Rebinding asks its password again, the name fixed.
        using (AccountService service = new AccountService())
        {
            TestApp.Click(list, Menu + "btnRebind");
            GuiAddPassportDlg add = TestApp.Shown<GuiAddPassportDlg>();
            Assert.True(TestApp.FramesUntil(() => service.Requests.Count == 1 && !GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf));
            // The name arrives masked and cannot be edited; only the password is asked again.
            Assert.Equal("ha**03", add.edtPassportName.text);
            Assert.False(add.edtPassportName.interactable);
            TestApp.Click(add, "btnReturn");
        }
        // Drops the events from the rebind so the switch event is the only one left.
        GuiEvents();
        LongPress(list, "gina02");
        Assert.True(list.btnSwitch.gameObject.activeSelf);
        TestApp.Click(list, Menu + "btnSwitch");
        AssertEvent(GuiEvents().Single(), CrtlIdDef.AppMain_PassportListDlg, "ChangeDefaultPassport", "gina02");
        Assert.Equal("正在设置默认通行证", GuiCommonDlg.Instance.dlgWait.txtMsg.text);

        // A refusal shows its reason.
        TestApp.FromCore(CppMsgId.ChangeDefaultPassportResult, TestApp.StrInfo("12"));
        TestApp.Frames();
        Assert.False(GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf);
        Assert.Equal("该通行证已失效", GuiCommonDlg.Instance.dlgOk.txtMsg.text);

        LongPress(list, "gina02");
        TestApp.Click(list, Menu + "btnSwitch");
        // A different panel is set first so the check below shows that success resets it to the
        // main dialog.
        GuiMainBottomPanel.myGameLastShowPanel = AppMainScene.EnumSubDlg.GameSocialDlg;
        TestApp.FromCore(CppMsgId.ChangeDefaultPassportResult, TestApp.StrInfo("success"));
        TestApp.Frames();
        Assert.False(GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf);
        Assert.Equal(AppMainScene.EnumSubDlg.GameMainDlg, GuiMainBottomPanel.myGameLastShowPanel);

        // The core's new list has another default: the game is logged out and the row marked.
        int disconnects = 0;
        Action count = () => disconnects++;
        MessageHelper.AddListener(MessageName.Disconnect, count);
        try
        {
            // The default moves from fred01 to gina02, so this report logs the game out.
            ReportPassports("boxDefault", Passport("fred01", CppMsgPassportInfo.PassportState.NORMAL),
                Passport("gina02", CppMsgPassportInfo.PassportState.NORMAL, true), Passport("hank03", CppMsgPassportInfo.PassportState.UNVALID));
            // Same default, hank03 gone: no second logout, which the count of 1 shows.
            ReportPassports("boxDefault", Passport("fred01", CppMsgPassportInfo.PassportState.NORMAL),
                Passport("gina02", CppMsgPassportInfo.PassportState.NORMAL, true));
        }
        finally
        {
            MessageHelper.RemoveListener(MessageName.Disconnect, count);
        }
        Assert.Equal(1, disconnects);
        // The list dialog follows the last report: hank03 is gone and gina02 is marked.
        Assert.Equal(new[] { "fr**01", "gi**02*" }, ShownRows(list));
    }
}

/// <summary>
/// The 99 account service on 127.0.0.1, answering HTTP posts as the service's binary protocol
/// does: the sign-in setup hands a session and a DES key, a sign-in answers with a token.
/// </summary>
internal sealed class AccountService : IDisposable
{
    /// <summary>
    /// Encrypts the session key it hands out and the token, and decrypts the name, password and
    /// code fields of a sign-in.
    /// </summary>
    private const string Key = "k3y4test";
    private readonly HttpListener m_Listener = new HttpListener();
    private readonly Dictionary<string, string> m_OldUrls = new Dictionary<string, string>();
    /// <summary>
    /// The body of every post that got an answer, in arrival order. The server thread adds to it
    /// under a lock while tests read Count from the main thread.
    /// </summary>
    public readonly List<byte[]> Requests = new List<byte[]>();
    public string SignedInName, SignedInPassword, SignedInCode;
    /// <summary>A picture code the service asks for: sent with the sign-in setup and on request.</summary>
    public byte[] CodeImage;
    /// <summary>
    /// The result code put into sign-in answers; tests change it between posts.
    /// </summary>
    public ResultCodeEnum SignInResult = ResultCodeEnum.ReLoginCB;
    /// <summary>While set, every post fails with a server error.</summary>
    public bool Broken;

    public AccountService()
    {
        // Binding a TcpListener to port 0 makes the OS choose a free port; the listener is stopped
        // so HttpListener can take that port.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        m_Listener.Prefixes.Add(url);
        m_Listener.Start();
        // Both the release and the debug URL keys point at this listener, so the dialog finds it
        // whichever key it reads; the old values are kept for Dispose.
        foreach (string key in new[] { "99PasportUrl", "Debug_99PasportUrl" })
        {
            DataConfig.CommonConfig row = Singleton<GameContents>.Instance.commonConfig.commonConfigInfo[key];
            m_OldUrls[key] = row.strValue;
            row.strValue = url;
        }
        // A background thread does not keep the test process alive once the tests end.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Answers posts one at a time until the listener stops. Stopping makes GetContext throw, and
    /// the catch ends the loop.
    /// </summary>
    private void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext context = m_Listener.GetContext();
                // Broken posts are answered with status 500 and are not added to Requests.
                if (Broken)
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                    continue;
                }
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                byte[] reply = Answer(body.ToArray());
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply);
                context.Response.Close();
                // Each body is recorded after its reply is written and closed, so a rising count
                // means that answer was already sent.
                lock (Requests)
                {
                    Requests.Add(body.ToArray());
                }
            }
        }
        catch (Exception)
        {
            // stopped
        }
    }

    private byte[] Answer(byte[] req)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // The request code is read from the first two bytes with BitConverter and picks one of
        // three answers.
        ushort code = BitConverter.ToUInt16(req, 0);
        if (code == (ushort)RuntimeCodeEnum.RcLoginApp)
        {
            // The setup answer carries result ReLoginAppCB, the 8-byte session, the
            // length-prefixed key, then the picture.
            byte[] key = Encoding.UTF8.GetBytes(PDesc.Encrypt(Key, "CHANGEME"));
            w.Write((ushort)RuntimeCodeEnum.RcLoginAppCB); w.Write(0u); w.Write((ushort)ResultCodeEnum.ReLoginAppCB);
            w.Write(Encoding.ASCII.GetBytes("SESSION1")); w.Write((ushort)key.Length); w.Write(key); Image(w);
        }
        else if (code == (ushort)RuntimeCodeEnum.RcCodeImage)
        {
            // The picture answer has the same header and session but no key field.
            w.Write((ushort)RuntimeCodeEnum.RcCodeImageCB); w.Write(0u); w.Write((ushort)ResultCodeEnum.ReCodeImageCB);
            w.Write(Encoding.ASCII.GetBytes("SESSION1")); Image(w);
        }
        else
        {
            // code, time, session, site, type, business code, then name and password by length.
            int at = 2 + 4 + 8 + 2 + 1 + 2;
            // The name, password and picture code are three length-prefixed fields in that order,
            // each decrypted with Key.
            SignedInName = PDesc.Decrypt(Field(req, ref at), Key);
            SignedInPassword = PDesc.Decrypt(Field(req, ref at), Key);
            SignedInCode = PDesc.Decrypt(Field(req, ref at), Key);
            // The token is the encrypted text "token:" plus the name, so a test can see which
            // sign-in it came from.
            byte[] token = Encoding.UTF8.GetBytes(PDesc.Encrypt("token:" + SignedInName, Key));
            w.Write((ushort)RuntimeCodeEnum.RcLoginCB); w.Write(0u); w.Write((ushort)SignInResult);
            // The answer ends with a zero-length field after the token.
            w.Write(Encoding.ASCII.GetBytes("SESSION2")); w.Write((ushort)token.Length); w.Write(token); w.Write((ushort)0);
        }
        return ms.ToArray();
    }

    private void Image(BinaryWriter w)
    {
        // A null CodeImage is written as length 0 with no bytes, which is how a service that wants
        // no picture answers.
        w.Write((ushort)(CodeImage?.Length ?? 0));
        w.Write(CodeImage ?? new byte[0]);
    }

    private static string Field(byte[] req, ref int at)
    {
        // Reads a two-byte length n and moves at past it and the data. With at 19 and n 5, it
        // returns bytes 21 to 25 and leaves at at 26.
        int n = BitConverter.ToUInt16(req, at);
        at += 2 + n;
        return Encoding.UTF8.GetString(req, at - n, n);
    }

    public void Dispose()
    {
        // Stopping the listener ends Serve's loop, and the URLs go back to their old values for
        // the next test.
        m_Listener.Stop();
        foreach (KeyValuePair<string, string> url in m_OldUrls)
        {
            Singleton<GameContents>.Instance.commonConfig.commonConfigInfo[url.Key].strValue = url.Value;
        }
    }
}
