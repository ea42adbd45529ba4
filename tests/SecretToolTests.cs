/*
 * Drives the secret tool's lock dialog end to end, with a TestServer standing in for the box
 * server and TestApp feeding the native core's passport list and stepping frames. Open shows the
 * main dialog, waits out the passport throttle, opens the lock dialog for one passport and answers
 * its passport request. LockStatus then waits for that passport's status query and replies to it.
 * Sent steps one frame before reading, because the app sends on its next frame, and it skips
 * queries that a refresh sets off for other passports. Each test sends a server reply, polls
 * frames until the dialog or the shared OK dialog shows the result, and ends back on the main
 * dialog.
 */
using System;
using System.Collections.Generic;
using AppLogic;
using AppLogic.MainScene.SecretTool;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using NetMsg;
using Network;
using Xunit;

/// <summary>
/// Expected texts are built through Str from the string table, so each check compares against the
/// formatted entry rather than literal text.
/// </summary>
public class SecretToolTests
{
    /// <summary>The passport list as the native core hands it over (no current passport).</summary>
    internal static CppMsgPassportInfoList Passports(params string[] names)
    {
        // Entries keep the order of the names given, with no current passport marked.
        CppMsgPassportInfoList list = new CppMsgPassportInfoList();
        foreach (string name in names)
        {
            CppMsgPassportInfo info = new CppMsgPassportInfo();
            info.passportName = name;
            // A name that starts with "bad" is marked UNVALID and every other name NORMAL, so
            // Passports("badpass", "mainpass") gives one invalid entry and one valid entry.
            info.state = name.StartsWith("bad") ? CppMsgPassportInfo.PassportState.UNVALID : CppMsgPassportInfo.PassportState.NORMAL;
            list.infos.Add(info);
        }
        return list;
    }

    /// <summary>Opens the lock dialog (for the passport given, as the safety check opens it) and answers its passport request.</summary>
    private static GuiSecretLockDlg Open(TestServer server, string passport, params string[] passports)
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        // Past PassportInfoMgr's one-second throttle, so the request goes out and its reply is the only refresh.
        TestApp.Frames(31);
        // The lock dialog opens for the given passport with the main dialog as the one to go back
        // to, and the list sent next answers the request it makes.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, TestApp.StrInfo(passport), AppMainScene.EnumSubDlg.SecretToolMainDlg);
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports(passports));
        // Two frames let the dialog take in the list before it is looked up.
        TestApp.Frames(2);
        return TestApp.Shown<GuiSecretLockDlg>();
    }

    /// <summary>
    /// What the app sent the box server (it sends on its next frame). Queries that a passport
    /// list refresh set off for other passports (the shown dialog re-queries) are passed over.
    /// </summary>
    internal static T Sent<T>(TestServer server, MessageId id, Func<T, bool> wanted = null)
    {
        // One frame is stepped first, since the app sends only on its next frame. With no filter,
        // the first message of that id is returned. With a filter, messages that fail it are read
        // and dropped until one passes; for example, a query for qpass1 is passed over while
        // waiting for qpass2.
        TestApp.Frames();
        T msg = server.Receive<T>(id);
        while (wanted != null && !wanted(msg))
        {
            msg = server.Receive<T>(id);
        }
        return msg;
    }

    /// <summary>
    /// Waits for this passport's status query and answers it as the server would. remain is the
    /// lock's remaining time in seconds, and logonLock is the logon lock value the logon panel
    /// reads.
    /// </summary>
    private static void LockStatus(TestServer server, string passport, MsgQueryLockStatusS2C.LockStatus status, int remain, int logonLock)
    {
        Sent<MsgQueryLockStatusC2S>(server, MessageId._Msg_QueryLockStatusC2S, m => m.passportName == passport);
        MsgQueryLockStatusS2C s2c = new MsgQueryLockStatusS2C();
        s2c.passportName = passport;
        s2c.status = status;
        s2c.RemainTime = remain;
        s2c.logonLock = logonLock;
        server.Send(MessageId._Msg_QueryLockStatusS2C, s2c);
    }

    /// <summary>
    /// Formats a string-table entry with its placeholders filled; for example, Str(10405, 10) puts
    /// 10 into the first placeholder.
    /// </summary>
    private static string Str(uint id, params object[] args)
    {
        return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(id), args);
    }

    private static GuiCommonDlg_Ok OkDlg()
    {
        // This is the shared OK dialog where results and errors appear, and each check closes it
        // with rectBtnOk so the next check finds it closed.
        return GuiCommonDlg.Instance.dlgOk;
    }

    [Fact]
    public void TheMainDialogOpensTheLockDialogWhichShowsTheLocksOfTheDefaultPassport()
    {
        // Connects the box server before any dialog opens, so the status queries reach it.
        TestServer server = TestApp.ConnectBoxServer();
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        // This first list arrives before the throttle has passed, and the click below sends a new
        // passport request that the second list answers.
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("badpass", "mainpass", "otherpass"));
        TestApp.Frames(31);
        // Taking the calls recorded so far leaves the check after the click to the calls the click
        // made.
        TestApp.TakeCalls();
        TestApp.ClickLabel(TestApp.Shown<GuiSecretToolMainDlg>(), "安全锁");
        Assert.Contains(TestApp.TakeCalls(), c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent
            && TestApp.Deserialize<CppMsgGuiEvent>(c.Data).infos.Contains("ReqPassportInfo"));
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("badpass", "mainpass", "otherpass"));
        TestApp.Frames(2);
        GuiSecretLockDlg dlg = TestApp.Shown<GuiSecretLockDlg>();
        // The game lock switch waits until a status reply arrives.
        Assert.Equal(CtrlSwitch.EnumSwitchState.Waiting, dlg.guiGameLockPanel.ctrlSwitch.SwitchState);

        // The invalid passport is passed over for the first valid one.
        LockStatus(server, "mainpass", MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode, 200000, 1);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On));
        // 200000 s remain, which is over two days (200000 / 86400 = 2.3), so the text carries 2.
        Assert.Equal(Str(10155, 2), dlg.guiGameLockPanel.txtDesc.text);
        // A logonLock of 1 turns the logon lock switch on, with its locked text.
        Assert.Equal(CtrlSwitch.EnumSwitchState.On, dlg.guiLogonLockPanel.ctrlSwitch.SwitchState);
        Assert.Equal(Str(10204), dlg.guiLogonLockPanel.txtDesc.text);

        // The current passport's panel drops down the other two; a row picks its passport.
        TestApp.Click(dlg, "guiCurrPassportInfo");
        Assert.Equal(180, dlg.guiPassportList.lePassportList.preferredHeight);
        TestApp.Click(dlg, "guiPassportList/ftListContent/rtListItemTemp(Clone)");
        // Picking a row sends a status query for that passport, which LockStatus answers.
        LockStatus(server, "otherpass", MsgQueryLockStatusS2C.LockStatus.Unlock, 0, 0);
        // The name is masked down to its first two and last two characters: otherpass has nine
        // characters, so it keeps ot and ss with five stars between them.
        Assert.Equal("ot*****ss", dlg.guiCurrPassportInfo.txtCurrPassportInfo.text);
        // The drop-down list closes once a row is picked.
        Assert.False(dlg.guiPassportList.gameObject.activeSelf);
        TestApp.Click(dlg, "btnReturn");
        // btnReturn goes back to the main dialog.
        Assert.Equal(AppMainScene.EnumSubDlg.SecretToolMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void QueryRepliesAreMatchedByPassportAndShowTheLockState()
    {
        TestServer server = TestApp.ConnectBoxServer();
        // The passport given is the one shown, even though qpass1 comes first in the list.
        GuiSecretLockDlg dlg = Open(server, "qpass2", "qpass1", "qpass2");
        // qpass2 has six characters, so two stars go between qp and s2.
        Assert.Equal("qp**s2", dlg.guiCurrPassportInfo.txtCurrPassportInfo.text);

        // A late reply for another passport leaves the panels querying.
        MsgQueryLockStatusS2C other = new MsgQueryLockStatusS2C();
        other.passportName = "qpass1";
        other.status = MsgQueryLockStatusS2C.LockStatus.Unlock;
        server.Send(MessageId._Msg_QueryLockStatusS2C, other);
        // LockStatus reads past the query for qpass1 and answers the one for qpass2, and only that
        // reply moves the panels.
        LockStatus(server, "qpass2", MsgQueryLockStatusS2C.LockStatus.Unlock, 0, 0);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Off));
        // Unlock with a logonLock of 0 gives the unlocked text on both panels.
        Assert.Equal(Str(10154), dlg.guiGameLockPanel.txtDesc.text);
        Assert.Equal(Str(10205), dlg.guiLogonLockPanel.txtDesc.text);

        // A lock of under a day counts down in hours, minutes and seconds.
        GuiSecretLockDlg.ReflashLockState();
        // 3725 s is 1 h 2 min 5 s (3600 + 120 + 5), the three values the text carries.
        LockStatus(server, "qpass2", MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode, 3725, 2);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On));
        Assert.Equal(Str(10157, 1, 2, 5), dlg.guiGameLockPanel.txtDesc.text);
        // 31 frames pass just over a second, so the count drops by one second to 1, 2, 4.
        TestApp.Frames(31);
        Assert.Equal(Str(10157, 1, 2, 4), dlg.guiGameLockPanel.txtDesc.text);
        // A logon lock value other than 0 or 1 leaves its panel as it was.
        Assert.Equal(CtrlSwitch.EnumSwitchState.Waiting, dlg.guiLogonLockPanel.ctrlSwitch.SwitchState);

        // A passport that is not bound sends the user back.
        Open(server, "nopass", "qpass1");
        // nopass is not in the list sent, so the OK dialog shows the not-bound message.
        Assert.True(OkDlg().gameObject.activeInHierarchy);
        Assert.Equal(Str(10402), OkDlg().txtMsg.text);
        TestApp.Click(OkDlg(), "rectBtnOk");
        // Going back to the main dialog leaves the app where each test here ends.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
    }

    [Fact]
    public void LockAndUnlockTheGameWithTheirErrors()
    {
        TestServer server = TestApp.ConnectBoxServer();
        GuiSecretLockDlg dlg = Open(server, "gpass", "gpass");
        LockStatus(server, "gpass", MsgQueryLockStatusS2C.LockStatus.Unlock, 0, 0);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Off));

        // Lock: refused, then done.
        TestApp.Click(dlg, "guiGameLockPanel/ctrlSwitch");
        // Clicking the off switch sends a lock request for the shown passport, and the switch
        // waits for the reply.
        Assert.Equal("gpass", Sent<MsgLockGameC2S>(server, MessageId._Msg_LockGameC2S).passportName);
        Assert.Equal(CtrlSwitch.EnumSwitchState.Waiting, dlg.guiGameLockPanel.ctrlSwitch.SwitchState);
        // This reply object is sent again below with other fields changed, so its passportName
        // stays gpass.
        MsgLockGameS2C lockReply = new MsgLockGameS2C();
        lockReply.passportName = "gpass";
        lockReply.rtCode = MsgLockGameS2C.ReturnCode.LockedAlready;
        server.Send(MessageId._Msg_LockGameS2C, lockReply);
        Assert.True(TestApp.FramesUntil(() => OkDlg().gameObject.activeInHierarchy));
        // The LockedAlready code is shown as entry 10408 with entry 10142 put in.
        Assert.Equal(Str(10408, Str(10142)), OkDlg().txtMsg.text);
        TestApp.Click(OkDlg(), "rectBtnOk");

        TestApp.Click(dlg, "guiGameLockPanel/ctrlSwitch");
        // The second click sends the same request, and only the reply differs.
        Sent<MsgLockGameC2S>(server, MessageId._Msg_LockGameC2S);
        lockReply.rtCode = MsgLockGameS2C.ReturnCode.LockOk;
        lockReply.HasSafeCode = true;
        lockReply.RemainTime = 200000;
        server.Send(MessageId._Msg_LockGameS2C, lockReply);
        Assert.True(TestApp.FramesUntil(() => OkDlg().gameObject.activeInHierarchy));
        // 200000 s remain, two whole days, as in the status text.
        Assert.Equal(Str(10407, 2), OkDlg().txtMsg.text);
        Assert.Equal(CtrlSwitch.EnumSwitchState.On, dlg.guiGameLockPanel.ctrlSwitch.SwitchState);
        TestApp.Click(OkDlg(), "rectBtnOk");

        // Unlocking a lock with a safe code asks for the code; a wrong code asks again.
        TestApp.Click(dlg, "guiGameLockPanel/ctrlSwitch");
        // A lock with a safe code opens the code panel instead of sending at once.
        Assert.True(dlg.tfSecretCodePanel.gameObject.activeSelf);
        TestApp.Click(dlg, "tfSecretCodePanel/btnSecretCodeOk");
        // An empty code is refused with a tip.
        Assert.Equal(Str(10406), OkDlg().txtMsg.text);
        TestApp.Click(OkDlg(), "rectBtnOk");
        TestApp.Type(dlg, "tfSecretCodePanel/edtSecretCode", "1234");
        TestApp.Click(dlg, "tfSecretCodePanel/btnSecretCodeOk");
        // The unlock request carries the passport and the typed code.
        MsgUnlockGameC2S unlock = Sent<MsgUnlockGameC2S>(server, MessageId._Msg_UnlockGameC2S);
        Assert.Equal("gpass", unlock.passportName);
        Assert.Equal("1234", unlock.safeCode);
        MsgUnlockGameS2C unlockReply = new MsgUnlockGameS2C();
        unlockReply.passportName = "gpass";
        unlockReply.rtCode = MsgUnlockGameS2C.ReturnCode.SafeCodeError;
        server.Send(MessageId._Msg_UnlockGameS2C, unlockReply);
        // A wrong code keeps the panel open, shows the error tip, empties the field and leaves OK
        // disabled.
        Assert.True(TestApp.FramesUntil(() => dlg.txtErrorCodeTip.gameObject.activeSelf));
        Assert.True(dlg.tfSecretCodePanel.gameObject.activeSelf);
        Assert.Equal("", dlg.edtSecretCode.text);
        Assert.False(dlg.btnSecretCodeOk.interactable);

        // Cancel closes the code and asks the lock state again.
        TestApp.Click(dlg, "tfSecretCodePanel/btnSecretCodeCancel");
        Assert.False(dlg.tfSecretCodePanel.gameObject.activeSelf);
        // The status query that Cancel sends is answered as locked, so the switch turns back on.
        LockStatus(server, "gpass", MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode, 200000, 0);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On));
        TestApp.Click(dlg, "guiGameLockPanel/ctrlSwitch");
        TestApp.Type(dlg, "tfSecretCodePanel/edtSecretCode", "4321");
        TestApp.Click(dlg, "tfSecretCodePanel/btnSecretCodeOk");
        // The second try carries the newly typed code.
        Assert.Equal("4321", Sent<MsgUnlockGameC2S>(server, MessageId._Msg_UnlockGameC2S).safeCode);
        unlockReply.rtCode = MsgUnlockGameS2C.ReturnCode.unlockOk;
        server.Send(MessageId._Msg_UnlockGameS2C, unlockReply);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Off));

        // A second lock within GameLockOperInterval (600 s) is refused here.
        TestApp.Click(dlg, "guiGameLockPanel/ctrlSwitch");
        // The interval of 600 s is shown as 10 (600 / 60).
        Assert.Equal(Str(10405, 10), OkDlg().txtMsg.text);
        TestApp.Click(OkDlg(), "rectBtnOk");

        // A lock without a safe code unlocks at once; the unlock's error is translated.
        GuiSecretLockDlg.ReflashLockState();
        LockStatus(server, "gpass", MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode, 0, 0);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On));
        // With remain 0 and no safe code, the click sends the unlock straight away, with no code
        // panel.
        TestApp.Click(dlg, "guiGameLockPanel/ctrlSwitch");
        // The unlock carries an empty safe code.
        Assert.Equal("", Sent<MsgUnlockGameC2S>(server, MessageId._Msg_UnlockGameC2S).safeCode);
        unlockReply.rtCode = MsgUnlockGameS2C.ReturnCode.NoLocked;
        server.Send(MessageId._Msg_UnlockGameS2C, unlockReply);
        Assert.True(TestApp.FramesUntil(() => OkDlg().gameObject.activeInHierarchy));
        // The NoLocked code is shown as entry 10409 with entry 10152 put in.
        Assert.Equal(Str(10409, Str(10152)), OkDlg().txtMsg.text);
        // A failed unlock asks the lock state again instead of showing the game unlocked.
        LockStatus(server, "gpass", MsgQueryLockStatusS2C.LockStatus.Unlock, 0, 0);
        Assert.True(TestApp.FramesUntil(() => dlg.guiGameLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Off));
        TestApp.Click(OkDlg(), "rectBtnOk");
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
    }

    [Fact]
    public void SetAndClearTheLogonLockWithTheirResults()
    {
        TestServer server = TestApp.ConnectBoxServer();
        GuiSecretLockDlg dlg = Open(server, "lpass", "lpass");
        // A logonLock of 0 sets the logon switch off.
        LockStatus(server, "lpass", MsgQueryLockStatusS2C.LockStatus.Unlock, 0, 0);
        Assert.True(TestApp.FramesUntil(() => dlg.guiLogonLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Off));

        // One reply object serves both answers below, and an errcode of 0 means success.
        MsgSetLogonLockS2C setReply = new MsgSetLogonLockS2C();
        setReply.passport = "lpass";
        setReply.returnValue = new ErrorMsg();
        setReply.returnValue.errcode = (int)MSG_ZONE_ERROR.ERR_ACC_NOT_BINDED;
        // Clicking the off switch sends a set request for the passport.
        TestApp.Click(dlg, "guiLogonLockPanel/ctrlSwitch");
        Assert.Equal("lpass", Sent<MsgSetLogonLockC2S>(server, MessageId._Msg_SetLogonLockC2S).passport);
        server.Send(MessageId._Msg_SetLogonLockS2C, setReply);
        Assert.True(TestApp.FramesUntil(() => OkDlg().gameObject.activeInHierarchy));
        // ERR_ACC_NOT_BINDED is shown as entry 10412 with entry 10207 put in, and the switch falls
        // back to off.
        Assert.Equal(Str(10412, Str(10207)), OkDlg().txtMsg.text);
        Assert.Equal(CtrlSwitch.EnumSwitchState.Off, dlg.guiLogonLockPanel.ctrlSwitch.SwitchState);
        TestApp.Click(OkDlg(), "rectBtnOk");

        TestApp.Click(dlg, "guiLogonLockPanel/ctrlSwitch");
        Sent<MsgSetLogonLockC2S>(server, MessageId._Msg_SetLogonLockC2S);
        setReply.returnValue.errcode = 0;
        server.Send(MessageId._Msg_SetLogonLockS2C, setReply);
        // An errcode of 0 turns the switch on with the locked text.
        Assert.True(TestApp.FramesUntil(() => dlg.guiLogonLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On));
        Assert.Equal(Str(10204), dlg.guiLogonLockPanel.txtDesc.text);

        // Clearing asks first; cancel sends nothing, OK sends the request.
        GuiCommonDlg_OkCancel ask = GuiCommonDlg.Instance.dlgOkCancel;
        TestApp.Click(dlg, "guiLogonLockPanel/ctrlSwitch");
        Assert.Equal(Str(10410), ask.txtMsg.text);
        TestApp.Click(ask, "rectBtnOk_Cancel");
        Assert.Equal(CtrlSwitch.EnumSwitchState.On, dlg.guiLogonLockPanel.ctrlSwitch.SwitchState);
        TestApp.Click(dlg, "guiLogonLockPanel/ctrlSwitch");
        TestApp.Click(ask, "rectBtnOk");
        // Because Cancel sent nothing, the first clear request read here is the one that OK sent.
        Assert.Equal("lpass", Sent<MsgClearLogonLockC2S>(server, MessageId._Msg_ClearLogonLockC2S).passport);
        MsgClearLogonLockS2C clearReply = new MsgClearLogonLockS2C();
        clearReply.passport = "lpass";
        clearReply.returnValue = new ErrorMsg();
        clearReply.returnValue.errcode = (int)MSG_ZONE_ERROR.ERR_ACC_LOCK_FAIL;
        server.Send(MessageId._Msg_ClearLogonLockS2C, clearReply);
        Assert.True(TestApp.FramesUntil(() => OkDlg().gameObject.activeInHierarchy));
        // ERR_ACC_LOCK_FAIL is shown as entry 10413 with entry 10202 put in.
        Assert.Equal(Str(10413, Str(10202)), OkDlg().txtMsg.text);
        // A failed clear leaves the switch on.
        Assert.Equal(CtrlSwitch.EnumSwitchState.On, dlg.guiLogonLockPanel.ctrlSwitch.SwitchState);
        TestApp.Click(OkDlg(), "rectBtnOk");

        TestApp.Click(dlg, "guiLogonLockPanel/ctrlSwitch");
        TestApp.Click(ask, "rectBtnOk");
        Sent<MsgClearLogonLockC2S>(server, MessageId._Msg_ClearLogonLockC2S);
        clearReply.returnValue.errcode = 0;
        server.Send(MessageId._Msg_ClearLogonLockS2C, clearReply);
        // An errcode of 0 clears the lock, and the panel shows the unlocked text.
        Assert.True(TestApp.FramesUntil(() => dlg.guiLogonLockPanel.ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Off));
        Assert.Equal(Str(10205), dlg.guiLogonLockPanel.txtDesc.text);

        // A new set within LogonLockInterval (600 s) of the last one is refused here.
        TestApp.Click(dlg, "guiLogonLockPanel/ctrlSwitch");
        // The last set was within the interval, so the wait shows as 10 (600 / 60).
        Assert.Equal(Str(10405, 10), OkDlg().txtMsg.text);
        TestApp.Click(OkDlg(), "rectBtnOk");
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
    }
}
