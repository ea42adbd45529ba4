/*
 * Walks the game server choice from the version dialog through the section and server lists to the
 * login, driving the UI through the test app and standing in for the native core with FromCore
 * messages and the calls TakeCalls returns. A local HTTP service answers the server load query,
 * TestServer accepts the game connection, and RefusedPort gives ports nothing listens on, so each
 * port order and failure can be set up. PickServer takes version 0 and the first section, drops
 * earlier calls and clicks a server by name. GameManager and the dialogs are shared singletons, so
 * tests close their message boxes, disconnect and clear the lists they changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using AppLogic;
using AppLogic.MainScene.Passport;
using CppInterface;
using CppMsg;
using Data;
using EnhancedUI.EnhancedScroller;
using GameLogic.Login;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServerChoiceTests
{
    /// <summary>
    /// Non-null once the service runs; the check at the start of StartLoadService keeps it to one
    /// listener.
    /// </summary>
    private static HttpListener s_LoadService;

    /// <summary>
    /// The server load service (CommonConfig onlineStatusURL, on 127.0.0.1), started once on a free
    /// port with its setting pointed at it: 青龙 has 350 of 1000 online, 白虎 900.
    /// </summary>
    private static void StartLoadService()
    {
        if (s_LoadService != null)
        {
            return;
        }
        // The port is free because RefusedPort stops its listener; the HttpListener then takes it.
        string url = "http://127.0.0.1:" + RefusedPort() + "/";
        Singleton<GameContents>.Instance.commonConfig.commonConfigInfo["onlineStatusURL"].strValue = url + "onlinestatus.txt";
        s_LoadService = new HttpListener();
        s_LoadService.Prefixes.Add(url);
        s_LoadService.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext ctx = await s_LoadService.GetContextAsync();
                // Each GBK line is a server name, its online count, its capacity and a 0.
                byte[] body = Encoding.GetEncoding("gbk").GetBytes("青龙 350 1000 0\r\n白虎 900 1000 0\r\n");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        });
    }

    private static List<T> Cells<T>(EnhancedScroller scroller) where T : Component
    {
        // GetComponentsInChildren without includeInactive returns only active cells, so cells the
        // scroller keeps hidden are not counted.
        return scroller.ScrollRect.content.gameObject.GetComponentsInChildren<T>().ToList();
    }

    private static List<string> Names<T>(EnhancedScroller scroller, System.Func<T, Text> text) where T : Component
    {
        return Cells<T>(scroller).Select(c => text(c).text).ToList();
    }

    /// <summary>The version dialog, shown as the game page's button shows it, once its lists are loaded.</summary>
    private static ServerDialogStep1b Versions()
    {
        TestApp.Start();
        StartLoadService();
        // The game main page is passed as the page to go back to, which is where the back key ends
        // in the back key test.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChooseServerVersion, null, AppMainScene.EnumSubDlg.GameMainDlg, false);
        ServerDialogStep1b dlg = TestApp.Shown<ServerDialogStep1b>();
        // The second version button is named from the second server list, so waiting for its text
        // also waits for that list.
        Assert.True(TestApp.FramesUntil(() => Singleton<GameManager>.Instance.serverConfigXML.IsDataLoaded && dlg.buttonList[1].nameText.text != ""));
        return dlg;
    }

    /// <summary>Version, then a section (left column's first), as the user clicks them.</summary>
    private static ServerDialogStep3 Servers(int version)
    {
        TestApp.Click(Versions(), "buttonList/VersionButton" + version);
        // An empty path clicks the cell itself.
        TestApp.Click(Cells<ChooseSectionButtonCellView>(TestApp.Shown<ServerDialogStep2>().myScroller)[0], "");
        return TestApp.Shown<ServerDialogStep3>();
    }

    private static void PickServer(string name)
    {
        ServerDialogStep3 servers = Servers(0);
        // The OK dialog is closed and earlier native calls are taken and dropped, so a later
        // GuiEvents sees only this click's login request.
        GuiCommonDlg.Instance.dlgOk.Close();
        TestApp.TakeCalls();
        TestApp.Click(Cells<ChooseServerButtonCellView>(servers.myScroller).First(c => c.nameText.text == name), "");
        TestApp.Frames();
    }

    private static List<CppMsgGuiEvent> GuiEvents()
    {
        // Only requests of the GuiEvent type are kept and decoded; TakeCalls drains the record, so
        // each call is seen once.
        return TestApp.TakeCalls().Where(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent)
            .Select(c => TestApp.Deserialize<CppMsgGuiEvent>(c.Data)).ToList();
    }

    /// <summary>A port on 127.0.0.1 that refuses connections.</summary>
    private static int RefusedPort()
    {
        // Port 0 makes the system pick a free port; once the listener stops nothing listens there,
        // so connects to it are refused.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>The native core's answer to LoginGame: the server's address from the list, the ports, the keys.</summary>
    private static void LoginResult(int port, int port2)
    {
        // The address comes from server 101 in the list; the fifth and sixth fields, 1234 and 77,
        // come back as dwData and idAccount in the connect message.
        string ip = Singleton<GameManager>.Instance.serverListData.GetServerByKey(101).ip;
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("success", ip, port.ToString(), port2.ToString(), "1234", "77", "5678"));
        TestApp.Frames();
    }

    private static string OkText()
    {
        GuiCommonDlg_Ok dlg = GuiCommonDlg.Instance.dlgOk;
        // Null when the OK dialog is not shown, which lets FramesUntil wait for a message.
        return dlg.gameObject.activeInHierarchy ? dlg.txtMsg.text : null;
    }

    [Fact]
    public void TheServerListsGiveTheVersionsSectionsAndServersTheDialogsList()
    {
        ServerDialogStep1b versions = Versions();
        Assert.Equal(new[] { "官方正式版", "超神之路" }, versions.buttonList.Select(b => b.nameText.text));

        // Sections of version 1 split over two columns; servers of the clicked section.
        TestApp.Click(versions, "buttonList/VersionButton0");
        ServerDialogStep2 sections = TestApp.Shown<ServerDialogStep2>();
        Assert.Equal("官方正式版", sections.label.text);
        Assert.Equal(new[] { "电信一区" }, Names<ChooseSectionButtonCellView>(sections.myScroller, c => c.nameText));
        // The two sections of the first version are split one to each column.
        Assert.Equal(new[] { "双线二区" }, Names<ChooseSectionButtonCellView>(sections.myScroller2, c => c.nameText));
        TestApp.Click(Cells<ChooseSectionButtonCellView>(sections.myScroller)[0], "");
        ServerDialogStep3 servers = TestApp.Shown<ServerDialogStep3>();
        Assert.Equal("官方正式版", servers.versionText.text);
        Assert.Equal("电信一区", servers.label.text);
        Assert.Equal(new[] { "青龙", "白虎" }, Names<ChooseServerButtonCellView>(servers.myScroller, c => c.nameText));
        // Each server's load from the load service: 35% shows the middle state, 90% the full one.
        Assert.True(TestApp.FramesUntil(() => Cells<ChooseServerButtonCellView>(servers.myScroller)[1].stat3.activeSelf));
        Assert.True(Cells<ChooseServerButtonCellView>(servers.myScroller)[0].stat2.activeSelf);

        // Version 3 comes from the second list: one section, so the right column is empty.
        TestApp.Click(Versions(), "buttonList/VersionButton1");
        // The section dialog is the same object shown again, so sections still refers to it.
        Assert.Equal(new[] { "超神一区" }, Names<ChooseSectionButtonCellView>(sections.myScroller, c => c.nameText));
        Assert.Empty(Cells<ChooseSectionButtonCellView>(sections.myScroller2));
        TestApp.Click(Cells<ChooseSectionButtonCellView>(sections.myScroller)[0], "");
        servers = TestApp.Shown<ServerDialogStep3>();
        Assert.Equal("超神一区", servers.label.text);
        Assert.Equal(new[] { "玄武" }, Names<ChooseServerButtonCellView>(servers.myScroller, c => c.nameText));
    }

    [Fact]
    public void TheBackKeyAndTheReturnButtonStepBackOutOfTheServerChoice()
    {
        // Popups left by earlier tests are closed first.
        TestApp.ClosePopups();
        // The version list's wait box swallows the back key; it closes once the list is fetched.
        System.Func<bool> listed = () => !GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy;
        ServerDialogStep1b versions = Versions();
        Assert.True(TestApp.FramesUntil(listed));
        TestApp.Click(versions, "buttonList/VersionButton0");
        ServerDialogStep2 sections = TestApp.Shown<ServerDialogStep2>();
        TestApp.Click(Cells<ChooseSectionButtonCellView>(sections.myScroller)[0], "");
        Assert.Equal(AppMainScene.EnumSubDlg.GameChooseServer, AppMainScene.CurrShowDlg);

        // Back steps one dialog at a time, here from the servers to the sections.
        TestApp.PressKey(KeyCode.Escape);
        Assert.Equal(AppMainScene.EnumSubDlg.GameChooseServerSection, AppMainScene.CurrShowDlg);
        TestApp.Click(sections, "btnReturn");
        Assert.Equal(AppMainScene.EnumSubDlg.GameChooseServerVersion, AppMainScene.CurrShowDlg);
        // Going back to the versions shows the wait box again, so the back key waits until it
        // closes.
        Assert.True(TestApp.FramesUntil(listed));
        TestApp.PressKey(KeyCode.Escape);
        Assert.Equal(AppMainScene.EnumSubDlg.GameMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void APickedServerIsConnectedAndLoggedIn()
    {
        GameManager game = Singleton<GameManager>.Instance;
        PickServer("青龙");
        // Single fails if the click sent other than exactly one GuiEvent request.
        CppMsgGuiEvent login = GuiEvents().Single();
        Assert.Equal((int)CrtlIdDef.Game_GameLoginScene, login.nCtrlId);
        Assert.Equal(new[] { "LoginGame", "青龙" }, login.infos);

        // The second port refuses; the first is taken next.
        using (TestServer server = new TestServer())
        {
            LoginResult(server.Port, RefusedPort());
            Assert.True(TestApp.FramesUntil(() => game.gameNetwork.IsConnected()));
            Assert.Equal("127.0.0.1", game.gameNetwork.GetIp());
            Assert.Equal(server.Port, game.gameNetwork.GetPort());
            server.Accept();
            // The connect call is taken after the socket is accepted; it carries the 77 and 1234
            // that LoginResult gave.
            NativeCoreStub.Call connect = TestApp.TakeCalls().Single(c => c.MsgType == (short)CppMsgId._CppMsg_GameServer_CONNECT);
            CppMsgConnect msg = TestApp.Deserialize<CppMsgConnect>(connect.Data);
            Assert.Equal(77u, msg.idAccount);
            Assert.Equal(1234u, msg.dwData);

            // The server's USERINFO goes to the core, which hands C# the hero.
            server.Send(1006, new byte[] { 1, 2, 3 });
            List<NativeCoreStub.Call> calls = new List<NativeCoreStub.Call>();
            // TakeCalls drains the record each frame, so calls are collected across frames until
            // the core has been handed message 1006.
            Assert.True(TestApp.FramesUntil(() => { calls.AddRange(TestApp.TakeCalls()); return calls.Any(c => c.Name == "HandleNetMsg" && c.MsgType == 1006); }));
            CppMsgUserInfo hero = new CppMsgUserInfo { id = 9001, dwLookFace = 3 };
            // The name is GB2312 bytes, which the client reads back as the same text.
            hero.szBufss.Add(Encoding.GetEncoding("GB2312").GetBytes("英雄"));
            TestApp.FromCore((CppMsgId)1006, hero);
            TestApp.Frames();
            Assert.Equal(AppMainScene.EnumSubDlg.GameMainDlg, AppMainScene.CurrShowDlg);
            Assert.True(game.OnLineState);
            Assert.Equal("英雄", game.heroDataPool.HeroName);

            // Disconnect is broadcast to leave the shared GameManager offline for the next test.
            MessageHelper.Broadcast(MessageName.Disconnect);
            Assert.False(game.gameNetwork.IsConnected());
        }
    }

    [Fact]
    public void AFailedLoginShowsItsTranslatedReason()
    {
        PickServer("青龙");
        // A numeric reason maps to its text; the text for 10020 carries the code in parentheses.
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("17"));
        TestApp.Frames();
        Assert.Equal("登录游戏失败：服务器列表中没有该服务器", OkText());
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("10020"));
        TestApp.Frames();
        Assert.Equal("登录游戏失败：该角色已经在线(10020)", OkText());
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("99"));
        TestApp.Frames();
        // An unmapped code such as 99 gets string 10013 with the code appended.
        Assert.Equal("登录游戏失败：" + Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + "99", OkText());
        // pconline comes with a device and a time, both put into the message.
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("pconline", "PC-01", "10:00"));
        TestApp.Frames();
        Assert.Equal("该账号正在电脑上游戏(PC-01 10:00)，请先退出游戏", OkText());
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
    }

    [Fact]
    public void AServerThatWantsTheSecretTokenGetsItFromTheTokenWindow()
    {
        PickServer("白虎");
        Assert.Equal(new[] { "LoginGame", "白虎" }, GuiEvents().Single().infos);
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("needsectoken"));
        TestApp.Frames();
        GuiSecretTokenWnd wnd = TestApp.Shown<GuiSecretTokenWnd>();
        Assert.NotNull(wnd);
        // Six digit clicks enter 123456, which OK sends as a third field of the repeated login
        // request.
        foreach (int digit in new[] { 1, 2, 3, 4, 5, 6 })
        {
            TestApp.Click(wnd, "btnNum" + digit);
        }
        TestApp.Click(wnd, "btnSecretTokenOk");
        Assert.Equal(new[] { "LoginGame", "白虎", "123456" }, GuiEvents().Single().infos);
        Assert.False(wnd.gameObject.activeInHierarchy);

        // A wrong token: its text, and the window again after OK.
        TestApp.FromCore(CppMsgId.GameLoginResult, TestApp.StrInfo("10063"));
        TestApp.Frames();
        Assert.Equal("令牌密码错误，请重新输入", OkText());
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        // After the wrong-token message's OK the window shows again; its return button then sends
        // nothing.
        Assert.True(wnd.gameObject.activeInHierarchy);
        TestApp.Click(wnd, "btnReturn");
        Assert.Empty(GuiEvents());
    }

    [Fact]
    public void AGameServerWithOnePortIsConnectedWithoutATimeLimit()
    {
        PickServer("青龙");
        using (TestServer server = new TestServer())
        {
            // A second port of 0 leaves only the first to connect to.
            LoginResult(server.Port, 0);
            Assert.True(TestApp.FramesUntil(() => Singleton<GameManager>.Instance.gameNetwork.IsConnected()));
            Assert.Equal(server.Port, Singleton<GameManager>.Instance.gameNetwork.GetPort());
            // The game connection is closed before the TestServer is disposed.
            Singleton<GameManager>.Instance.gameNetwork.DisconnectServer();
        }
    }

    [Fact]
    public void ALostGameConnectionIsShownWhicheverPortItUsed()
    {
        GameManager game = Singleton<GameManager>.Instance;
        PickServer("青龙");
        using (TestServer server = new TestServer())
        {
            // Here the first port refuses and the second is the one used.
            LoginResult(RefusedPort(), server.Port);
            Assert.True(TestApp.FramesUntil(() => game.gameNetwork.IsConnected()));
            server.Accept();
            TestApp.FromCore((CppMsgId)1006, new CppMsgUserInfo { id = 9003 });
            TestApp.Frames();
            Assert.True(game.OnLineState);

            // Closing the client from the server side raises the lost-connection message and
            // clears OnLineState.
            server.CloseClient();
            Assert.True(TestApp.FramesUntil(() => OkText() != null));
            Assert.Equal("与游戏服务器的连接已断开", OkText());
            Assert.False(game.OnLineState);
            TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        }
    }

    [Fact]
    public void AGameServerThatRefusesItsPortsShowsTheConnectFailure()
    {
        PickServer("青龙");
        // Both ports refuse, so the connect fails and the failure message is shown.
        LoginResult(RefusedPort(), RefusedPort());
        Assert.True(TestApp.FramesUntil(() => OkText() != null));
        Assert.Equal("连接游戏服务器失败，请稍后重试", OkText());
        Assert.False(Singleton<GameManager>.Instance.gameNetwork.IsConnected());
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");

        // Only the second port, and it refuses.
        PickServer("青龙");
        // A first port of 0 leaves only the second, which refuses.
        LoginResult(0, RefusedPort());
        Assert.True(TestApp.FramesUntil(() => OkText() != null));
        Assert.Equal("连接游戏服务器失败，请稍后重试", OkText());
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
    }

    [Fact]
    public void TheRecentLoginListIsSavedAtLoginAndReadBack()
    {
        TestApp.Start();
        // Only this login's record: none that other tests' logins left in the list.
        Singleton<GameManager>.Instance.serverListData.RecentList.Clear();
        CppMsgPassportInfoList passports = new CppMsgPassportInfoList();
        passports.infos.Add(new CppMsgPassportInfo { passportName = "recent1", bIsCurrPassport = true, state = CppMsgPassportInfo.PassportState.UNVALID });
        // recent1 is made the current passport, the one the saved entry belongs to.
        PassportInfoMgr.Instance.SetInfos(passports);
        PickServer("白虎");
        CppMsgUserInfo hero = new CppMsgUserInfo { id = 9002, dwLookFace = 3 };
        hero.szBufss.Add(Encoding.GetEncoding("GB2312").GetBytes("英雄"));
        // The boxRecent reply is given before the hero arrives, whose arrival saves the entry.
        TestApp.InfoReply("boxRecent");
        TestApp.FromCore((CppMsgId)1006, hero);
        TestApp.Frames();

        // Read back from the account's and passport's file.
        MyXmlData list = Singleton<GameManager>.Instance.serverListData;
        list.RecentList.Clear();
        TestApp.InfoReply("boxRecent");
        // The entry's version 1 is the version picked as button 0 in PickServer, and its look face
        // 3 is the hero's.
        list.LoadRecentListState();
        Assert.True(list.IsRecentListLoadComplete);
        // A saved list for the current passport means this is not a first run.
        Assert.False(list.CheckFirstRunByCurrentPassportName());
        RecentLoginServerXmlData entry = list.RecentList.Single();
        Assert.Equal(new object[] { "白虎", "英雄", 1, 1, 3u }, new object[] { entry.name, entry.playername, entry.versionID, entry.sectionID, entry.dwLookFace });

        // The main view's recent list shows it; a click logs in to that server again.
        GameObject view = Object.Instantiate(ResManager.LoadAsset<GameObject>("Prefab/GUI/GameMain/GameMain.prefab").GetComponent<MainViewCtrler>().offlinePanel.recentListManager.gameObject);
        // The prefab's recent list part is instantiated on its own and refreshed from the shared
        // list.
        view.GetComponent<MainViewRecentListManager>().Refresh2();
        RecentButtonCellView cell = Cells<RecentButtonCellView>(view.GetComponent<MainViewRecentListManager>().myScroller).Single();
        Assert.Equal(new[] { "白虎", "英雄" }, new[] { cell.nameText.text, cell.lastUserText.text });
        TestApp.TakeCalls();
        TestApp.Click(cell, "");
        Assert.Equal(new[] { "LoginGame", "白虎" }, GuiEvents().Single().infos);
        // Clicking also stores the entry's section as the last server choice.
        Assert.Equal(1, Singleton<GameManager>.Instance.lastServerScrollerData.sectionID);

        // The view, wait box, connection and passport list are reset for the next test.
        Object.Destroy(view);
        GuiCommonDlg.Instance.dlgWait.Close();
        MessageHelper.Broadcast(MessageName.Disconnect);
        PassportInfoMgr.Instance.SetInfos(new CppMsgPassportInfoList());
    }

    [Fact]
    public void TheCoreNamesScenesByTheirIdInTheSceneTable()
    {
        TestApp.Start();
        // Scenes are engine data and ship no bundle, so the load stops after the table lookup.
        TestApp.FromCore(CppMsgId.LoadScene, new CppMsgLoadScene { nSceneId = (int)GameLogic.SceneMgr.SceneDefine.AppConnectServer });
        TestApp.Frames();
        Assert.Equal(8u, Singleton<AppManager>.Instance.RunningScene);
        // A second load with id 5 does not change RunningScene, which keeps the 8 set by the
        // first.
        TestApp.FromCore(CppMsgId.LoadScene, new CppMsgLoadScene { nSceneId = 5 });
        TestApp.Frames();
        Assert.Equal(8u, Singleton<AppManager>.Instance.RunningScene);
    }
}
