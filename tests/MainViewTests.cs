/*
 * Drives the main app dialog and the game main view end to end. Passport lists, user info and chat
 * lines are pushed as if they came from the native core or the box server. Frames are then pumped,
 * and the tests assert on the visible text, the active panels, the dialog switches and the
 * outgoing requests. The helpers build those core messages, reopen a dialog so it initialises
 * again, and read the names shown in the passport list. Both tests use shared singletons
 * (AppMainScene, PassportInfoMgr, GameManager, the chat history), so each one puts back the secret
 * tool main dialog and an empty passport list in its finally block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AppLogic;
using AppLogic.MainScene.AppMain;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using Network;
using NetMsg;
using UnityEngine;
using Xunit;
using Dlg = AppLogic.AppMainScene.EnumSubDlg;

public class MainViewTests
{
    /// <summary>
    /// The same hero name appears in the user info from the core and as a chat receiver. It is also
    /// what the game test's finally block matches to remove the recent records it added.
    /// </summary>
    private const string Hero = "英雄";
    /// <summary>
    /// Marks a passport current only when its name equals curr, and puts every passport in NORMAL
    /// state. If curr is not among the names, none is current; if no names are given, the list is
    /// empty.
    /// </summary>
    private static CppMsgPassportInfoList Passports(string curr, params string[] names)
    {
        CppMsgPassportInfoList list = new CppMsgPassportInfoList();
        foreach (string name in names)
        {
            list.infos.Add(new CppMsgPassportInfo { passportName = name, state = CppMsgPassportInfo.PassportState.NORMAL, bIsCurrPassport = name == curr });
        }
        return list;
    }

    /// <summary>Shows the dialog anew, so its Init runs (showing the current dialog again is skipped).</summary>
    private static void Show(Dlg dlg)
    {
        // Showing SecretToolMainDlg first means the next ShowDlg is a real switch. Calling Show
        // with SecretToolMainDlg itself would leave the second call skipped.
        AppMainScene.ShowDlg(Dlg.SecretToolMainDlg);
        AppMainScene.ShowDlg(dlg);
    }

    /// <summary>
    /// Reads the name text of every list item under the dialog. The current passport sits in the
    /// info panel instead, so this list holds only the other passports.
    /// </summary>
    private static List<string> ListedPassports(GuiAppMainDlg dlg)
    {
        return dlg.GetComponentsInChildren<GuiAppMainPassportListItem>().Select(i => i.txtPassportName.text).ToList();
    }

    /// <summary>
    /// Fills the text buffers in a fixed order: sender, receiver, an empty slot, then the content,
    /// each encoded as GB2312. The channel goes in unTxtAttribute and the time is fixed.
    /// </summary>
    private static CppMsgTalk Talk(uint channel, string sender, string receiver, string content)
    {
        CppMsgTalk msg = new CppMsgTalk { unTxtAttribute = channel, dwTime = 1700000000 };
        foreach (string s in new[] { sender, receiver, "", content })
        {
            msg.szBufs.Add(Encoding.GetEncoding("GB2312").GetBytes(s));
        }
        return msg;
    }

    [Fact]
    public void TheAppMainDialogShowsTheCurrentPassportAndListsTheOthers()
    {
        TestApp.Start();
        TestServer server = TestApp.ConnectBoxServer();
        // The list arrives before the dialog is shown, so the first initialisation already finds
        // homepass2 as the current passport.
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("homepass2", "homepass1", "homepass2"));
        TestApp.Frames();
        try
        {
            Show(Dlg.AppMainDlg);
            GuiAppMainDlg dlg = TestApp.Shown<GuiAppMainDlg>();
            GuiPassportInfoPanel panel = dlg.guiPassportInfoPanel;
            // Names are masked by keeping two characters at each end. homepass2 has nine
            // characters, so five stars fill the middle; homepass1 gets the same form in the list.
            Assert.Equal("ho*****s2", panel.txtPassportName.text);
            Assert.Equal(new[] { "ho*****s1" }, ListedPassports(dlg));
            // From local data first: no record here yet, and nothing asked of the server.
            Assert.Equal(string.Format(ND.GET_STR(10018), ND.GET_STR(10019)), panel.txtLastLoginInfo.text);

            // The core's answer to the dialog's request: the panel asks the box server for the last login.
            TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("homepass2", "homepass1", "homepass2"));
            // Uses the SecretToolTests helper to assert that a login record query for homepass2
            // reached the box server before the reply below is sent.
            SecretToolTests.Sent<MsgQueryLoginRecordC2S>(server, MessageId.MsgQueryLoginRecordC2S, m => m.passportName == "homepass2");
            MsgQueryLoginRecordS2C s2c = new MsgQueryLoginRecordS2C { passportName = "homepass2", subType = RecordType.LOGIN };
            s2c.records.Add(new LoginRecord { LoginIp = "127.0.0.1", ServerName = "盒子", LoginTime = 1700000000, LoginDevice = 0 });
            server.Send(MessageId.MsgQueryLoginRecordS2C, s2c);
            // The reply is handled over later frames. Frames are pumped until the panel text
            // contains the record's login time, formatted the way ConvertServerTime formats it.
            Assert.True(TestApp.FramesUntil(() => panel.txtLastLoginInfo.text.Contains(DateTimeEx.ConvertServerTime(1700000000))));

            // A listed passport is made the default by the core; the refreshed list swaps them.
            TestApp.TakeCalls();
            TestApp.Click(dlg, "passportListItem");
            // Exactly one GuiEvent request is expected. Its infos carry the command name followed
            // by the chosen passport.
            CppMsgGuiEvent change = TestApp.TakeCalls().Where(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent)
                .Select(c => TestApp.Deserialize<CppMsgGuiEvent>(c.Data)).Single();
            Assert.Equal(new[] { "ChangeDefaultPassport", "homepass1" }, change.infos);
            // With three passports, homepass1 moves to the panel and homepass2 and homepass3 fill
            // the list. A fresh login record query then follows for homepass1.
            TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("homepass1", "homepass1", "homepass2", "homepass3"));
            TestApp.Frames();
            Assert.Equal("ho*****s1", panel.txtPassportName.text);
            Assert.Equal(new[] { "ho*****s2", "ho*****s3" }, ListedPassports(dlg));
            SecretToolTests.Sent<MsgQueryLoginRecordC2S>(server, MessageId.MsgQueryLoginRecordC2S, m => m.passportName == "homepass1");

            // Manage and the safety check open their dialogs, which return here.
            foreach (KeyValuePair<string, Dlg> button in new Dictionary<string, Dlg> { { "btnManage", Dlg.PassportListDlg }, { "tfSecretPanel/btnPassportExamCheck", Dlg.AppSafetyCheckDlg } })
            {
                TestApp.Click(panel, button.Key);
                Assert.Equal(button.Value, AppMainScene.CurrShowDlg);
                // SubDlgReturnTo holds the dialog each opened dialog returns to. Showing
                // AppMainDlg again puts back the start state before the next button is tried.
                Assert.Equal(Dlg.AppMainDlg, AppMainScene.GetDlg(button.Value).SubDlgReturnTo);
                AppMainScene.ShowDlg(Dlg.AppMainDlg);
            }

            // No passport left: the panel to add one instead, whose button opens the add dialog.
            TestApp.FromCore(CppMsgId.ReflashPassportInfo, new CppMsgPassportInfoList());
            TestApp.Frames();
            // An empty list hides the passport info panel and clears the list.
            Assert.False(panel.gameObject.activeSelf);
            Assert.Empty(ListedPassports(dlg));
            TestApp.Click(TestApp.Shown<GuiNoPassportPanel>(), "btnAddPassport");
            Assert.Equal(Dlg.AddPassportDlg, AppMainScene.CurrShowDlg);
            Assert.Equal(Dlg.AppMainDlg, AppMainScene.GetDlg(Dlg.AddPassportDlg).SubDlgReturnTo);
            GuiCommonDlg.Instance.CloseAll();
        }
        finally
        {
            // Puts back the shared state whether or not the asserts passed: the neutral dialog and
            // a store with no passports.
            AppMainScene.ShowDlg(Dlg.SecretToolMainDlg);
            PassportInfoMgr.Instance.SetInfos(new CppMsgPassportInfoList());
        }
    }

    [Fact]
    public void TheGameMainViewShowsTheRecentServersOfflineAndTheHeroAndChatLinesAfterTheGameLogin()
    {
        TestApp.Start();
        // GameManager is a shared singleton. Its online flag, server list and the chat history are
        // reset below, and the recent records this test adds are removed in finally.
        GameManager gm = Singleton<GameManager>.Instance;
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("gamepass", "gamepass"));
        TestApp.Frames();
        // As the return to the login leaves the game: offline, the recent list to be loaded anew.
        gm.OnLineState = false;
        gm.serverListData.Reset();
        GameDataPool.Instance.chatHistory.GameReset();
        try
        {
            Show(Dlg.GameMainDlg);
            MainViewCtrler view = TestApp.Shown<MainViewCtrler>();
            MainViewOfflinePanel offline = view.offlinePanel;
            Assert.True(offline.gameObject.activeSelf);
            Assert.False(view.playerPanel.gameObject.activeSelf);
            // This passport never logged in to the game.
            Assert.True(offline.notLoggedInPanel.activeSelf);
            Assert.False(offline.hasLoggedInPanel.activeSelf);
            // gamepass has eight characters, so two are kept at each end around four stars.
            Assert.Equal("ga****ss", offline.accountNameText.text);
            Assert.True(offline.chooseServerButton.interactable);

            // The game login: the hero from the core.
            gm.lastServerScrollerData = new ServerScrollerData { name = "s9", showname = "九区" };
            // Only the level is checked; 35 is rendered as LV.35.
            CppMsgUserInfo info = new CppMsgUserInfo { id = 78, ucLevel = 35, dwLookFace = 12 };
            info.szBufss.Add(Encoding.GetEncoding("GB2312").GetBytes(Hero));
            TestApp.FromCore(CppMsgId._CppMsg_GameServer_USERINFO, info);
            TestApp.Frames();
            Assert.True(view.playerPanel.gameObject.activeSelf);
            Assert.Equal(Hero, view.playerPanel.playerName.text);
            Assert.Equal("LV.35", view.playerPanel.playerLevel.text);
            Assert.False(offline.gameObject.activeSelf);
            // No chat has arrived yet, so the normal chat line stays hidden.
            Assert.False(view.chatNormalItem.gameObject.activeSelf);

            // The hero panel's buttons, by their labels, open their dialogs, whose return comes back here.
            Dictionary<string, Dlg> openers = new Dictionary<string, Dlg> { { "背包", Dlg.GameBackPackageDlg }, { "宠物", Dlg.GameMonsterPackage }, { "合成", Dlg.GameMonsterMergeDlg }, { "聊天", Dlg.GameChatDlg } };
            foreach (KeyValuePair<string, Dlg> opener in openers)
            {
                TestApp.ClickLabel(view.playerPanel, opener.Key);
                TestApp.Frames();
                Assert.Equal(opener.Value, AppMainScene.CurrShowDlg);
                // The chat dialog keeps its return button under guiChat; the other dialogs keep it
                // at their root.
                TestApp.Click(AppMainScene.GetDlg(opener.Value), opener.Value == Dlg.GameChatDlg ? "guiChat/btnReturn" : "btnReturn");
                Assert.Equal(Dlg.GameMainDlg, AppMainScene.CurrShowDlg);
            }

            // Chat lines: the newest of the other channels, and of the world channel with its number.
            TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2009, "小红", Hero, "在吗"));
            TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2017, "老王", "大家", "ab123]>大家好"));
            // One frame per message is pumped. The asserts show the first message landing in the
            // normal line and the second in the world line.
            TestApp.Frames(2);
            Assert.True(view.chatNormalItem.gameObject.activeSelf);
            Assert.Contains("在吗", view.chatNormalItem.textContent.text);
            Assert.Contains("大家好", view.chatWorldItem.textContent.text);
            Assert.Equal("1", view.chatWorldItem.textIndex.text);
            // The newest world line is number 1, as the chat panel numbers it.
            TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2017, "老李", "大家", "ab124]>开团了"));
            TestApp.Frames();
            Assert.Contains("开团了", view.chatWorldItem.textContent.text);
            Assert.Equal("1", view.chatWorldItem.textIndex.text);
            // A later message on yet another channel replaces the content of the normal line.
            TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2001, "小明", Hero, "吃了吗"));
            TestApp.Frames();
            Assert.Contains("吃了吗", view.chatNormalItem.textContent.text);

            // Offline again: the login just made is in the recent list; no hero, no chat.
            MessageHelper.Broadcast(MessageName.Disconnect);
            Assert.True(offline.gameObject.activeSelf);
            Assert.True(offline.hasLoggedInPanel.activeSelf);
            // There is exactly one recent cell, because the server list was reset at the start.
            // Its name shows the server's show name and its last user shows the hero.
            RecentButtonCellView cell = Assert.Single(offline.recentListManager.myScroller.ScrollRect.content.GetComponentsInChildren<RecentButtonCellView>());
            Assert.Equal(new[] { "九区", Hero }, new[] { cell.nameText.text, cell.lastUserText.text });
            Assert.False(view.playerPanel.gameObject.activeSelf);
            Assert.False(view.chatNormalItem.gameObject.activeSelf);
            Assert.False(view.chatWorldItem.gameObject.activeSelf);
            // More than three recent servers: three show until the show-all button.
            for (int i = 0; i < 3; i++)
            {
                // Adds servers s0 to s2, which with the login above makes four records. The second
                // Disconnect rebuilds the list, showing three cells until showAllButton reveals
                // the fourth.
                gm.serverListData.AddLoginRecord("s" + i, 0, "区" + i, Hero, 1, 1, i.ToString());
            }
            MessageHelper.Broadcast(MessageName.Disconnect);
            Assert.Equal(3, offline.recentListManager.myScroller.ScrollRect.content.GetComponentsInChildren<RecentButtonCellView>().Length);
            TestApp.Click(offline, "hasLoggedInPanel/recentListManager/showAllButton");
            Assert.Equal(4, offline.recentListManager.myScroller.ScrollRect.content.GetComponentsInChildren<RecentButtonCellView>().Length);

            // Another passport, never logged in: no recent server of the first one; its button opens the server choice.
            TestApp.FromCore(CppMsgId.ReflashPassportInfo, Passports("gamepass2", "gamepass", "gamepass2"));
            TestApp.Frames();
            // The server list is reset and the dialog reopened, so it loads the recent list for
            // gamepass2, which never logged in.
            gm.serverListData.Reset();
            Show(Dlg.GameMainDlg);
            Assert.True(offline.notLoggedInPanel.activeSelf);
            // activeInHierarchy is checked, so the assert holds whether the list itself or only a
            // parent panel is switched off.
            Assert.False(offline.recentListManager.gameObject.activeInHierarchy);
            TestApp.Click(offline, "chooseServerButton");
            Assert.Equal(Dlg.GameChooseServerVersion, AppMainScene.CurrShowDlg);
            GuiCommonDlg.Instance.dlgWait.Close();
        }
        finally
        {
            // Removes every recent record that names the hero. This covers the login made above
            // and the three records added by the loop.
            gm.serverListData.RecentList.RemoveAll(r => r.playername == Hero);
            GameDataPool.Instance.chatHistory.GameReset();
            AppMainScene.ShowDlg(Dlg.SecretToolMainDlg);
            PassportInfoMgr.Instance.SetInfos(new CppMsgPassportInfoList());
        }
    }
}
