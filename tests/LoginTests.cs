/*
 * Drives the app's login flow from both ends: messages the core sends, through Core and
 * TestApp.FromCore, and clicks and typing on shipped dialogs. The tests then check which dialog
 * AppMainScene shows, what the common dialogs display, and which calls reach the stubbed core or
 * the test box server. Expected texts are built from the string table through Str rather than
 * written out, so they follow the table's wording. Start closes every common dialog and drains the
 * stub's calls, so each test begins from a known screen. Some tests change shared state such as
 * the device token, the online flag, passports, network reachability or the box server port, and
 * put it back, mostly in finally blocks, because every test shares the same singletons and the box
 * server connection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AppLogic;
using AppLogic.MainScene.AppMain;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.ConnectionLog;
using AppLogic.MainScene.Login;
using AppLogic.MainScene.Passport;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using Network;
using UnityEngine;
using Xunit;
using Dlg = AppLogic.AppMainScene.EnumSubDlg;

public class LoginTests
{
    /// <summary>
    /// The frame lets the closing take effect; draining afterwards discards the calls that the
    /// closing made.
    /// </summary>
    private static void Start()
    {
        TestApp.Start();
        GuiCommonDlg.Instance.CloseAll();
        TestApp.Frames();
        TestApp.TakeCalls();
    }

    /// <summary>
    /// Path of the main dialog's prefab, the source for the standalone copies Part makes.
    /// </summary>
    private const string AppMain = "Prefab/GUI/AppMainScene/AppMainDlg.prefab";

    /// <summary>A copy of a part of a shipped prefab, on its own.</summary>
    private static TPart Part<TDlg, TPart>(string path, System.Func<TDlg, TPart> part) where TPart : Component
    {
        // Loads the prefab asset, takes its TDlg component, selects the wanted part and
        // instantiates a copy of it into the scene; the caller has to destroy that copy.
        return Object.Instantiate(part(ResManager.LoadAsset<GameObject>(path).GetComponent<TDlg>()));
    }

    private static string Str(uint id)
    {
        string text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(id);
        // A result containing "undef" means the id is not in the table; failing here keeps an
        // expected and an actual text from matching only because both are placeholders.
        Assert.DoesNotContain("undef", text);
        return text;
    }

    private static bool IsShown(Dlg dlg)
    {
        GUIBaseWindow window = AppMainScene.GetDlg(dlg);
        // A dialog counts as shown only when it is AppMainScene's current one, exists and is
        // active in the hierarchy.
        return AppMainScene.CurrShowDlg == dlg && window != null && window.gameObject.activeInHierarchy;
    }

    private static void Core(CppMsgId id, params string[] infos)
    {
        // One frame runs after the message so that the handler's changes to the screen are visible
        // to the assertions.
        TestApp.FromCore(id, TestApp.StrInfo(infos));
        TestApp.Frames();
    }

    private static List<CppMsgKeyValuePair> Pushed(List<NativeCoreStub.Call> calls)
    {
        // Keeps the core requests of type PushInfoToCpp and reads each one as a key and value
        // pair.
        return calls.Where(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.PushInfoToCpp)
            .Select(c => TestApp.Deserialize<CppMsgKeyValuePair>(c.Data)).ToList();
    }

    private static CppMsgPassportInfo Passport(string name, CppMsgPassportInfo.PassportState state, bool curr)
    {
        return new CppMsgPassportInfo { passportName = name, state = state, bIsCurrPassport = curr };
    }

    [Fact]
    public void TheStartScreenFollowsThePackageReleaseToTheEnd()
    {
        Start();
        // The resource update has to be finished before the start panel's progress means anything.
        Assert.Equal(ResManager.UpdateStep.Finish, ResManager.Instance.CurUpdateStep);
        GUIStartPanel panel = TestApp.SceneObject<GUIStartPanel>();
        try
        {
            Assert.True(panel.loadingGo.activeSelf);
            Assert.Equal(0f, panel.progressSlider.value);
            // The bar climbs a step a frame, and the loading label goes once it is full.
            TestApp.Frames(10);
            // After 10 frames the bar has climbed but is not yet full.
            Assert.InRange(panel.progressSlider.value, 0.2f, 0.9f);
            Assert.True(TestApp.FramesUntil(() => !panel.loadingGo.activeSelf));
            Assert.Equal(1f, panel.progressSlider.value);
        }
        finally
        {
            // The panel is destroyed, and a frame is run so the destruction completes before the
            // next test.
            Object.Destroy(panel.gameObject);
            TestApp.Frames();
        }
    }

    [Fact]
    public void TheStartMessageShowsTheDialogItNames()
    {
        Start();
        AppMainScene.ShowDlg(Dlg.LoginDlg);

        // "HaveLogined" shows the main dialog and hides the login dialog that was up.
        Core(CppMsgId.AppMainSceneStart, "HaveLogined");
        Assert.True(IsShown(Dlg.AppMainDlg));
        Assert.False(AppMainScene.GetDlg(Dlg.LoginDlg).gameObject.activeInHierarchy);

        // Other values and an empty message leave the screen as it is.
        Core(CppMsgId.AppMainSceneStart, "Unknown");
        Core(CppMsgId.AppMainSceneStart);
        Assert.True(IsShown(Dlg.AppMainDlg));

        // "LoginDlg" leads to LoginDlg2, not to LoginDlg.
        Core(CppMsgId.AppMainSceneStart, "LoginDlg");
        Assert.True(IsShown(Dlg.LoginDlg2));
        Assert.False(AppMainScene.GetDlg(Dlg.AppMainDlg).gameObject.activeInHierarchy);
    }

    [Fact]
    public void ALoginLandsOnTheMainDialogAndPushesTheDeviceToken()
    {
        Start();
        AppManager app = Singleton<AppManager>.Instance;
        AppMainScene.ShowDlg(Dlg.AppMainDlg);
        GuiCommonDlg.Instance.dlgOk.ShowMsg("left open");
        AppMainScene.ShowDlg(Dlg.LoginDlg2);
        // Switching dialogs closes the OK box left open.
        Assert.False(GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy);
        TestApp.Click(TestApp.Shown<GuiAppLoginDlg2>(), "btnLogin");
        Assert.True(IsShown(Dlg.LoginDlg));

        GuiAppLoginDlg login = TestApp.Shown<GuiAppLoginDlg>();
        TestApp.Type(login, "inputAccount", "box_user");
        TestApp.Type(login, "inputVeriCode", "123456");
        TestApp.TakeCalls();
        TestApp.Click(login, "btnOk");
        // The OK click reaches the core as a GuiEvent that carries the control id, then the
        // account and the code in that order.
        NativeCoreStub.Call click = TestApp.TakeCalls().Find(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent);
        CppMsgGuiEvent guiEvent = TestApp.Deserialize<CppMsgGuiEvent>(click.Data);
        Assert.Equal((int)CrtlIdDef.AppMain_Login_OkBtn, guiEvent.nCtrlId);
        Assert.Equal(new[] { "box_user", "123456" }, guiEvent.infos);
        Assert.True(GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy);

        // The online flag is saved here and restored at the end of the test.
        bool online = app.safetyNoticeData.IsOnLine;
        // The token is set only while the result is handled, so that this push is the only one,
        // and is cleared so later tests push nothing.
        app.DeviceToken = "token-1";
        Core(CppMsgId.AppLoginResult, "success");
        app.DeviceToken = "";

        Assert.True(IsShown(Dlg.AppMainDlg));
        Assert.False(GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy);
        CppMsgKeyValuePair token = Assert.Single(Pushed(TestApp.TakeCalls()));
        Assert.Equal("DeviceToken", token.strKey);
        Assert.Equal("token-1", token.strValue);
        Assert.True(app.safetyNoticeData.IsOnLine);
        app.safetyNoticeData.IsOnLine = online;
    }

    [Fact]
    public void AFailedLoginShowsItsTranslatedReason()
    {
        Start();
        GuiCommonDlg_Ok dlgOk = GuiCommonDlg.Instance.dlgOk;
        AppMainScene.ShowDlg(Dlg.AppMainDlg);

        // Code "11" is shown as Str(10009) formatted with Str(10031); a failure pushes no token.
        Core(CppMsgId.AppLoginResult, "11");
        Assert.True(dlgOk.gameObject.activeInHierarchy);
        Assert.Equal(string.Format(Str(10009), Str(10031)), dlgOk.txtMsg.text);
        Assert.Empty(Pushed(TestApp.TakeCalls()));
        // OK leads back to the login dialog.
        TestApp.Click(dlgOk, "rectBtnOk");
        Assert.True(IsShown(Dlg.LoginDlg));

        // The server's own text wins over the code; an unknown code is shown with the code.
        Core(CppMsgId.AppLoginResult, "13", "账号已冻结");
        Assert.Equal(string.Format(Str(10009), "账号已冻结"), dlgOk.txtMsg.text);
        Core(CppMsgId.AppLoginResult, "77");
        // An unknown code becomes Str(10013) followed by the code, e.g. Str(10013) + "77".
        Assert.Equal(string.Format(Str(10009), Str(10013) + "77"), dlgOk.txtMsg.text);
        TestApp.Click(dlgOk, "rectBtnOk");

        // Code 12 shows nothing while a login dialog is up, elsewhere it is shown.
        Core(CppMsgId.AppLoginResult, "12");
        Assert.False(dlgOk.gameObject.activeInHierarchy);
        AppMainScene.ShowDlg(Dlg.AppMainDlg);
        Core(CppMsgId.AppLoginResult, "12");
        Assert.Equal(string.Format(Str(10009), Str(10032)), dlgOk.txtMsg.text);
        TestApp.Click(dlgOk, "rectBtnOk");
    }

    [Fact]
    public void TheGetCodeButtonAsksTheCoreAndARefusalShowsItsReason()
    {
        Start();
        AppMainScene.ShowDlg(Dlg.LoginDlg);
        GuiAppLoginDlg login = TestApp.Shown<GuiAppLoginDlg>();
        TestApp.Type(login, "inputAccount", "box_user");
        // Only the account goes with the request, as the single info of the GuiEvent.
        TestApp.Click(login, "btnGetVeriCode");
        NativeCoreStub.Call click = TestApp.TakeCalls().Find(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent);
        CppMsgGuiEvent guiEvent = TestApp.Deserialize<CppMsgGuiEvent>(click.Data);
        Assert.Equal((int)CrtlIdDef.AppMain_Login_GetVeriCodeBtn, guiEvent.nCtrlId);
        Assert.Equal(new[] { "box_user" }, guiEvent.infos);

        Core(CppMsgId.AppReqVeriCodeResult, "success");
        Assert.False(GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy);
        // A refusal shows Str(10022) as it is, without the Str(10009) format that login failures
        // use.
        Core(CppMsgId.AppReqVeriCodeResult, "11");
        Assert.True(GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy);
        Assert.Equal(Str(10022), GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
    }

    [Fact]
    public void LogoutReturnsToTheLoginDialogWithTheAppStateCleared()
    {
        Start();
        // Starts out connected, so that the disconnect made by logout can be observed.
        TestApp.ConnectBoxServer();
        AppManager app = Singleton<AppManager>.Instance;
        AppMainScene.ShowDlg(Dlg.AppMainDlg);
        PassportInfoMgr.Instance.AddInfo(Passport("passport1", CppMsgPassportInfo.PassportState.NORMAL, true));
        // Set to something other than GameMainDlg, so that the reset can be seen.
        GuiMainBottomPanel.myGameLastShowPanel = Dlg.GameChooseServer;

        try
        {
            // Logout comes with no infos at all.
            Core(CppMsgId.AppLogout);

            Assert.True(IsShown(Dlg.LoginDlg));
            Assert.Equal(0, PassportInfoMgr.Instance.GetBingPassportCount());
            Assert.Equal(Dlg.GameMainDlg, GuiMainBottomPanel.myGameLastShowPanel);
            Assert.False(app.appNetwork.IsConnected());
        }
        finally
        {
            // Passports are cleared and the box server is reconnected even if an assertion fails,
            // because later tests expect both.
            PassportInfoMgr.Instance.ClearInfo();
            TestApp.ConnectBoxServer();
        }
    }

    [Fact]
    public void TheAppConnectsToTheBoxServerAndActsOnTheCoresVerdict()
    {
        Start();
        AppManager app = Singleton<AppManager>.Instance;
        app.appNetwork.DisconnectServer();
        // A request made while offline is kept back until the core accepts the connection.
        MsgLoginRecord.SendQuery("passport1", NetMsg.RecordType.LOGIN);
        TestApp.Frames();

        GUIConnectServer.Instance.DoConnect();
        TestServer server = TestApp.BoxServer;
        server.Accept();
        Assert.True(TestApp.FramesUntil(() => app.appNetwork.IsConnected()));
        // A connection that is accepted is reported to the core through OnConnectToAppServer.
        Assert.Contains(TestApp.TakeCalls(), c => c.Name == "OnConnectToAppServer");
        // Until the core's verdict a second connect is refused, so the connection stands.
        Assert.True(GUIConnectServer.Instance.IsLogining);
        GUIConnectServer.Instance.DoConnect();
        TestApp.Frames();
        Assert.True(app.appNetwork.IsConnected());

        app.DeviceToken = "token-2";
        // The verdict ends the logining state and pushes the token that is set at that moment.
        Core(CppMsgId.ConBoxServResult, "success", "AutoLogin");
        app.DeviceToken = "";
        Assert.False(GUIConnectServer.Instance.IsLogining);
        Assert.Equal("token-2", Assert.Single(Pushed(TestApp.TakeCalls())).strValue);
        TestApp.Frames();
        // Receive<T> reads the next packet, checks its id and deserializes it; the query made
        // while offline arrives only now.
        Assert.Equal("passport1", server.Receive<NetMsg.MsgQueryLoginRecordC2S>(MessageId.MsgQueryLoginRecordC2S).passportName);

        // The box server asks for the device; the app answers on the same connection.
        server.Send(MessageId.MsgSynDeviceInfo, new NetMsg.MsgSynDeviceInfo());
        TestApp.Frames(2);
        NetMsg.MsgSynDeviceInfo device = server.Receive<NetMsg.MsgSynDeviceInfo>(MessageId.MsgSynDeviceInfo);
        // The answer carries UnityEngine.SystemInfo's device model and operating system.
        Assert.Equal(SystemInfo.deviceModel, device.deviceModel);
        Assert.Equal(SystemInfo.operatingSystem, device.deviceOS);
    }

    [Fact]
    public void TheCoresRefusalOfTheBoxServerIsShown()
    {
        Start();
        GuiCommonDlg common = GuiCommonDlg.Instance;
        AppMainScene.ShowDlg(Dlg.AppMainDlg);

        // needupdate: the update prompt, no error box; a plain "success" pushes no token.
        Core(CppMsgId.ConBoxServResult, "needupdate");
        Assert.True(common.dlgOkCancel.gameObject.activeInHierarchy);
        Assert.Equal(Str(10305), common.dlgOkCancel.txtMsg.text);
        Assert.False(common.dlgOk.gameObject.activeInHierarchy);
        // Closes the update prompt so that the next check starts from no open dialog.
        common.CloseAll();

        // An error: its text, and OK restarts the scene; none over a login dialog.
        Core(CppMsgId.ConBoxServResult, "11");
        Assert.Equal(string.Format(Str(10009), Str(10031)), common.dlgOk.txtMsg.text);
        TestApp.Click(common.dlgOk, "rectBtnOk");
        // After OK, no sub-dialog is current (MaxIndex) and a GuiEvent with the AppMainScene
        // control id goes to the core.
        Assert.Equal(Dlg.MaxIndex, AppMainScene.CurrShowDlg);
        Assert.Contains(TestApp.TakeCalls(), c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent
            && TestApp.Deserialize<CppMsgGuiEvent>(c.Data).nCtrlId == (int)CrtlIdDef.AppMainScene);
        AppMainScene.ShowDlg(Dlg.LoginDlg);
        // Over a login dialog even a server text produces no box.
        Core(CppMsgId.ConBoxServResult, "11", "维护中");
        Assert.False(common.dlgOk.gameObject.activeInHierarchy);

        Core(CppMsgId.ConBoxServResult, "success");
        Assert.Empty(Pushed(TestApp.TakeCalls()));
    }

    [Fact]
    public void ARefusedConnectShowsTheTipOrTheNetworkSettingsOffer()
    {
        Start();
        AppManager app = Singleton<AppManager>.Instance;
        GUIConnectServer connect = GUIConnectServer.Instance;
        // Port 0 lets the system pick a free port; the listener is stopped at once, so nothing
        // listens there.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        try
        {
            connect.MyBoxServerPort = port;
            connect.DoConnect();
            // The attempt is over once IsLogining turns false; the connection was refused and the
            // tip shows Str(10010).
            Assert.True(TestApp.FramesUntil(() => !connect.IsLogining));
            Assert.False(app.appNetwork.IsConnected());
            Assert.True(GuiCommonDlg.Instance.dlgTip.gameObject.activeInHierarchy);
            Assert.Equal(Str(10010), GuiCommonDlg.Instance.dlgTip.txtMsg.text);
            // A failed connect is not reported to the core.
            Assert.DoesNotContain(TestApp.TakeCalls(), c => c.Name == "OnConnectToAppServer");

            // Without a network the user is offered the system's network settings.
            Application.internetReachability = NetworkReachability.NotReachable;
            connect.DoConnect();
            Assert.True(TestApp.FramesUntil(() => !connect.IsLogining));
            GuiCommonDlg_OkCancel offer = GuiCommonDlg.Instance.dlgOkCancel;
            Assert.Equal(Str(10259), offer.txtMsg.text);
            // Stages the core's reply to the GetInfoReq that the OK click makes.
            TestApp.InfoReply("true");
            TestApp.Click(offer, "rectBtnOk");
            Assert.Contains(TestApp.TakeCalls(), c => c.Name == "GetInfoReq"
                && TestApp.Deserialize<CppMsgStrInfo>(c.Data).infos.Contains("OpenSystemSetDlg"));
        }
        finally
        {
            // Restores reachability and the real port before the reconnect below.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            connect.MyBoxServerPort = TestApp.BoxServer.Port;
            GuiCommonDlg.Instance.CloseAll();
        }
        TestApp.ConnectBoxServer();
    }

    [Fact]
    public void TheMainDialogShowsTheCurrentPassportAndItsLastLogin()
    {
        Start();
        TestServer server = TestApp.ConnectBoxServer();
        PassportInfoMgr mgr = PassportInfoMgr.Instance;
        // Only the two passports added next exist, and the second one is the current one.
        mgr.ClearInfo();
        mgr.AddInfo(Passport("first@mail.com", CppMsgPassportInfo.PassportState.NORMAL, false));
        mgr.AddInfo(Passport("second@mail.com", CppMsgPassportInfo.PassportState.NORMAL, true));

        GuiPassportInfoPanel panel = Part<GuiAppMainDlg, GuiPassportInfoPanel>(AppMain, d => d.guiPassportInfoPanel);
        try
        {
            panel.SetInfo(mgr.GetCurrPassport(), false);
            Assert.Equal("se***********om", panel.txtPassportName.text);
            Assert.False(panel.txtUnValidTip.gameObject.activeSelf);

            // The last login comes from the box server.
            TestApp.Frames();
            // Queries other dialogs left on the wire are passed over.
            NetMsg.MsgQueryLoginRecordC2S query;
            do
            {
                // Reads query packets until the one for the current passport appears.
                query = server.Receive<NetMsg.MsgQueryLoginRecordC2S>(MessageId.MsgQueryLoginRecordC2S);
            }
            while (query.passportName != "second@mail.com");
            // The reply names the same passport, so the panel accepts it as its own.
            NetMsg.MsgQueryLoginRecordS2C reply = new NetMsg.MsgQueryLoginRecordS2C { passportName = query.passportName, subType = NetMsg.RecordType.LOGIN };
            reply.records.Add(new NetMsg.LoginRecord { LoginTime = 1700000000, LoginIp = "127.0.0.1" });
            server.Send(MessageId.MsgQueryLoginRecordS2C, reply);
            // Waits for the packet to be read and shown; the line is Str(10018) formatted with the
            // converted server time.
            Assert.True(TestApp.FramesUntil(() => panel.txtLastLoginInfo.text.Length > 0));
            Assert.Equal(string.Format(Str(10018), DateTimeEx.ConvertServerTime(1700000000)), panel.txtLastLoginInfo.text);

            // Of the two passports' heads, only the current one's carries the mark.
            for (int i = 0; i < 2; i++)
            {
                // A fresh head copy from the QR login prefab's list item template is made for each
                // passport and destroyed after its checks.
                GuiPassportHead head = Part<GuiQRCodeLoginDlg, GuiPassportHead>("Prefab/GUI/AppMainScene/AppQRCodeLogin/QRCodeLoginDlg.prefab", d => d.leListItemTemplate.GetComponent<AppLogic.MainScene.QRCodeLogin.GuiQrPassportItem>().HeadPanel);
                head.SetPassportInfo(mgr.GetInfo(i));
                // GetInfo(i) follows the order of adding, so index 1 is the current passport and
                // the only one with the mark.
                Assert.Equal(i == 1, head.imgCurr.gameObject.activeSelf);
                Assert.True(head.imgHead.gameObject.activeSelf);
                Object.Destroy(head.gameObject);
            }

            // An unvalid passport shows its tip and no login line.
            panel.SetInfo(Passport("third@mail.com", CppMsgPassportInfo.PassportState.UNVALID, false), true);
            // The unvalid tip appears and the last login line is hidden.
            Assert.True(panel.txtUnValidTip.gameObject.activeSelf);
            Assert.False(panel.txtLastLoginInfo.gameObject.activeSelf);
        }
        finally
        {
            mgr.ClearInfo();
            Object.Destroy(panel.gameObject);
            TestApp.Frames();
        }
    }

    [Fact]
    public void OnlyAValidPassportCanBeMadeTheCurrentOne()
    {
        Start();
        // A copy of the whole main dialog, so that Click can find its passportListItem by name.
        GuiAppMainDlg dlg = Part<GuiAppMainDlg, GuiAppMainDlg>(AppMain, d => d);
        GuiAppMainPassportListItem item = dlg.passportListItem;
        try
        {
            item.SetPassPortInfo(Passport("bad@mail.com", CppMsgPassportInfo.PassportState.UNVALID, false));
            // An unvalid passport shows Str(10083) and sends no calls at all.
            TestApp.Click(dlg, "passportListItem");
            Assert.Equal(Str(10083), GuiCommonDlg.Instance.dlgOk.txtMsg.text);
            Assert.Empty(TestApp.TakeCalls());
            TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");

            item.SetPassPortInfo(Passport("good@mail.com", CppMsgPassportInfo.PassportState.NORMAL, false));
            TestApp.Click(dlg, "passportListItem");
            // A valid one sends exactly one GuiEvent, with "ChangeDefaultPassport" and the name as
            // its infos, and waits behind dlgWait.
            CppMsgGuiEvent evt = TestApp.Deserialize<CppMsgGuiEvent>(Assert.Single(TestApp.TakeCalls(), c => c.MsgType == (short)CppMsgId.GuiEvent).Data);
            Assert.Equal((int)CrtlIdDef.AppMain_PassportListDlg, evt.nCtrlId);
            Assert.Equal(new[] { "ChangeDefaultPassport", "good@mail.com" }, evt.infos);
            Assert.True(GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy);
        }
        finally
        {
            // The wait box and the copy are removed even if an assertion fails.
            GuiCommonDlg.Instance.CloseAll();
            Object.Destroy(dlg.gameObject);
            TestApp.Frames();
        }
    }
}
