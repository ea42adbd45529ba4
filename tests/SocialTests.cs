/*
 * Checks that the social view builds its groups from game-server messages fed through the
 * native-core stub, where each of ctrler1 to ctrler5 fills from its own message kind and shows its
 * counts as online/total. Every test starts from FreshSocialView, which shows the view, registers
 * its listeners and empties all five groups and the legion list, because the view and the game
 * data persist between tests. FromCore steps one frame after each message so the view has applied
 * it before the asserts. The legion test also reads the requests the view sends back to the core
 * and the cells of the member scroller.
 */
using System.Collections.Generic;
using AppLogic;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using Network.StructMsg;
using UnityEngine;
using Xunit;

/// <summary>
/// The social view: its groups filled from the game data the game-server messages bring, the
/// member menu and the legion panel.
/// </summary>
public class SocialTests
{
    /// <summary>
    /// This is the shared game data that the messages fill and the view reads.
    /// </summary>
    private static GameManager Game
    {
        get { return Singleton<GameManager>.Instance; }
    }

    /// <summary>
    /// Loads the social view as the game main dialog does and registers its listeners as GameManager.OnLoginGameSucc does.
    /// </summary>
    internal static SocialViewCtrler ShowSocialView()
    {
        TestApp.Start();
        // The view opens over the game main dialog, which is where its return button goes, and is
        // then taken from the scene's dialog table.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameSocialDlg, null, AppMainScene.EnumSubDlg.GameMainDlg, false);
        SocialViewCtrler view = (SocialViewCtrler)AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameSocialDlg);
        view.RegisterListener();
        return view;
    }

    /// <summary>
    /// The view emptied as SocialViewCtrler.ResetInterface empties it on a return to login, so the
    /// counts start from zero (on the shown view: SocialViewCtrler.Instance is the controller
    /// constructed last, which a prefab registered by another test can be).
    /// </summary>
    private static SocialViewCtrler FreshSocialView()
    {
        SocialViewCtrler view = ShowSocialView();
        // Each group drops its old entries, so counts start from zero whatever earlier tests sent.
        view.ctrler1.ClearOldData();
        view.ctrler2.ClearOldData();
        view.ctrler3.ClearOldData();
        view.ctrler4.ClearOldData();
        view.ctrler5.ClearOldData();
        view.legionScrollViewCtrler.Reset();
        // One frame lets the emptied groups redraw before a test sends anything.
        TestApp.Frames();
        return view;
    }

    private static void FromCore(CppMsgId id, object msg)
    {
        TestApp.FromCore(id, msg);
        // One frame after the message lets the view's update be seen by the next assert.
        TestApp.Frames();
    }

    private static CppMsgFriend Friend(uint id, string name, uint action, uint online)
    {
        CppMsgFriend msg = new CppMsgFriend();
        msg.idFriend = id;
        msg.szName = GameDataTests.Gb(name);
        msg.ucAction = action;
        msg.ucOnlineFlag = online;
        return msg;
    }

    private static List<SocialFriendButton> Buttons(SocialListGroupCtrlerBase list)
    {
        // Children without a button or without data are skipped, and the list keeps child order,
        // so index 0 is the top row.
        List<SocialFriendButton> buttons = new List<SocialFriendButton>();
        for (int i = 0; i < list.transform.childCount; i++)
        {
            SocialFriendButton button = list.transform.GetChild(i).GetComponent<SocialFriendButton>();
            if (button != null && button.SocialData != null)
            {
                buttons.Add(button);
            }
        }
        return buttons;
    }

    private static string Counts(SocialGroupButtonBase group)
    {
        // The online count comes first and the total second, for example 2/3 for two of three
        // friends online.
        return group.onlineNum.text + "/" + group.totalNum.text;
    }

    [Fact]
    public void TheFriendGroupShowsItsFriendsAndHowManyAreOnline()
    {
        SocialViewCtrler view = FreshSocialView();
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95001, "甲", 15, 0));
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95002, "乙", 15, 1));
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95003, "丙", 15, 1));

        // 甲 arrives offline and the other two online, giving 2 of 3.
        Assert.Equal("2/3", Counts(view.ctrler1));
        List<SocialFriendButton> buttons = Buttons(view.ctrler1.listController);
        Assert.Equal(3, buttons.Count);
        // Online friends are moved to the top; offline ones show their label.
        Assert.Equal("甲", buttons[buttons.Count - 1].nameText.text);
        Assert.True(buttons[buttons.Count - 1].offlineLabel.gameObject.activeSelf);
        Assert.False(buttons[0].offlineLabel.gameObject.activeSelf);

        // The group opens only with friends in it.
        TestApp.Click(view, "friendListPanel/ctrler1");
        Assert.True(view.ctrler1.listController.gameObject.activeSelf);

        // The chat button shows the chat panel; the return goes back to the game page.
        TestApp.ClickLabel(view, "聊天");
        Assert.Equal(AppMainScene.EnumSubDlg.GameChatDlg, AppMainScene.CurrShowDlg);
        // ShowSocialView brings the view back from the chat panel so its return button can be
        // clicked.
        ShowSocialView();
        TestApp.Click(view, "btnReturn");
        // Return goes to the game main dialog that ShowSocialView named.
        Assert.Equal(AppMainScene.EnumSubDlg.GameMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void AFriendGoingOfflineUpdatesTheCount()
    {
        SocialViewCtrler view = FreshSocialView();
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95011, "丁", 15, 1));
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95012, "戊", 15, 1));
        Assert.Equal("2/2", Counts(view.ctrler1));

        // Action 13 with online 0 takes 丁 offline, and 丁 moves to the bottom with its label shown.
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95011, "丁", 13, 0));
        Assert.Equal("1/2", Counts(view.ctrler1));
        List<SocialFriendButton> buttons = Buttons(view.ctrler1.listController);
        Assert.Equal("丁", buttons[buttons.Count - 1].nameText.text);
        Assert.True(buttons[buttons.Count - 1].offlineLabel.gameObject.activeSelf);

        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95011, "丁", 12, 1));
        // Action 12 with online 1 brings 丁 back online.
        Assert.Equal("2/2", Counts(view.ctrler1));

        // A friend sent again is listed and counted once.
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95012, "戊", 15, 1));
        Assert.Equal("2/2", Counts(view.ctrler1));
        Assert.Equal(2, Buttons(view.ctrler1.listController).Count);
    }

    [Fact]
    public void AMembersMenuOpensAPrivateChatWithThatMember()
    {
        SocialViewCtrler view = FreshSocialView();
        // The hero's name is set here so the self-chat check below can use it.
        Game.heroDataPool.HeroName = "英雄";
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(95021, "己", 15, 1));
        // An empty path clicks the button itself, which opens the member menu with that member's
        // name.
        TestApp.Click(Buttons(view.ctrler1.listController)[0], "");
        Assert.True(view.socialPopMenu.gameObject.activeSelf);
        Assert.Equal("己", view.socialPopMenu.playerNameText.text);
        // The calls made so far are taken, so only the copy's call is checked.
        TestApp.TakeCalls();
        TestApp.Click(view, "socialPopMenu/btnCopyName");
        // The name reaches the native call as UTF-8 bytes.
        Assert.Contains(TestApp.TakeCalls(), c => c.Name == "_CopytoClipboard" && System.Text.Encoding.UTF8.GetString(c.Data).StartsWith("己"));

        TestApp.Click(view, "socialPopMenu/btnChat");
        TestApp.Frames();
        Assert.Equal(AppMainScene.EnumSubDlg.GameChatDlg, AppMainScene.CurrShowDlg);
        // The social view is hidden once the chat opens.
        Assert.False(view.gameObject.activeSelf);
        // The chat panel is the chat tests' prefab (not built here, so that they get their own);
        // where one is loaded it opens the conversation with the member.
        GUIChatArray chat = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameChatDlg) as GUIChatArray;
        if (chat != null)
        {
            Assert.True(chat.guiChatPrivateMain.gameObject.activeSelf);
            Assert.True(chat.guiChatPrivateMain.IsEnteredFromSocialView);
        }

        // Chatting with oneself only shows a tip.
        ShowSocialView();
        // The menu is opened for the hero's own name, so Chat keeps the social dialog and shows a
        // tip instead.
        view.socialPopMenu.Show(Vector3.zero, "英雄");
        TestApp.Click(view, "socialPopMenu/btnChat");
        TestApp.Frames();
        Assert.Equal(AppMainScene.EnumSubDlg.GameSocialDlg, AppMainScene.CurrShowDlg);
        Assert.Equal("不能和自己私聊", GuiCommonDlg.Instance.dlgTip.txtMsg.text);
        // The tip is closed so later tests do not find it open.
        GuiCommonDlg.Instance.dlgTip.Close();
    }

    [Fact]
    public void EachOtherGroupFillsFromItsData()
    {
        SocialViewCtrler view = FreshSocialView();
        CppMsgSchoolMember school = new CppMsgSchoolMember();
        school.ucAction = 2;
        school.ucAmount = 2;
        school.setMembers.Add(new CppMsgST_MEMBERINFO { idMember = 96001, szName = GameDataTests.Gb("师兄"), ucStatus = 1 });
        school.setMembers.Add(new CppMsgST_MEMBERINFO { idMember = 96002, szName = GameDataTests.Gb("师弟") });
        FromCore(CppMsgId._CppMsg_GameServer_MESSAGESCHOOLMEMBER, school);
        // Only the first member has ucStatus 1, so 1 of 2 are online, and members keep the order
        // sent, as the last checks show.
        Assert.Equal("1/2", Counts(view.ctrler2));

        CppMsgPartner partner = new CppMsgPartner();
        partner.usAction = (uint)MsgPartner.actionType.actionQueryPartnerData;
        partner.infoPartner = new CppMsgPartnerInfo_t { idUser = 96003, szName = GameDataTests.Gb("搭档"), bOnline = 1 };
        FromCore(CppMsgId._CppMsg_GameServer_PARTNER, partner);
        // Reassigning infoPartner adds a second partner with bOnline left at 0.
        partner.infoPartner = new CppMsgPartnerInfo_t { idUser = 96004, szName = GameDataTests.Gb("搭档二") };
        FromCore(CppMsgId._CppMsg_GameServer_PARTNER, partner);
        Assert.Equal("1/2", Counts(view.ctrler3));
        partner.usAction = (uint)MsgPartner.actionType.actionPartnerOnline;
        // infoPartner now refers to the second partner, so the online action with bOnline 1 marks
        // 96004 online, giving 2/2.
        partner.infoPartner.bOnline = 1;
        FromCore(CppMsgId._CppMsg_GameServer_PARTNER, partner);
        Assert.Equal("2/2", Counts(view.ctrler3));

        CppMsgName contacts = new CppMsgName();
        contacts.usType = (uint)MsgName.enNameAct.NAMEACT_CONTACTPERSON_LIST;
        contacts.szBufs.Add(GameDataTests.Gb("0 路人 96005 0"));
        FromCore(CppMsgId._CppMsg_GameServer_NAME, contacts);
        // One contact arrives offline, giving 0/1.
        Assert.Equal("0/1", Counts(view.ctrler4));
        CppMsgName online = new CppMsgName();
        online.usType = (uint)MsgName.enNameAct.NAMEACT_CONTACTPERSON_ONLINEORNOT;
        // This message names the same id, 96005, and turns that contact online.
        online.szBufs.Add(GameDataTests.Gb("96005 1"));
        FromCore(CppMsgId._CppMsg_GameServer_NAME, online);
        Assert.Equal("1/1", Counts(view.ctrler4));

        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(96006, "对头", 19, 1));
        Assert.Equal("1/1", Counts(view.ctrler5));
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(96006, "对头", 17, 0));
        // The same entry sent again with other action and online values drops the online count
        // from 1 to 0.
        Assert.Equal("0/1", Counts(view.ctrler5));

        Assert.Equal(new[] { "师兄", "师弟" }, Buttons(view.ctrler2.listController).ConvertAll(b => b.nameText.text).ToArray());
        Assert.Equal("对头", Buttons(view.ctrler5.listController)[0].nameText.text);
    }

    [Fact]
    public void TheLegionPanelListsTheSyndicatesMembers()
    {
        SocialViewCtrler view = FreshSocialView();
        // Legion data left by earlier tests is reset, so only this test's messages count.
        Game.synMemberData.Reset();
        view.legionScrollViewCtrler.Reset();
        TestApp.TakeCalls();
        // The legion tab shows the legion panel instead of the friend lists.
        TestApp.Click(view, "buttonsCtrler/legionButton");
        Assert.True(view.legionPanel.activeSelf);
        Assert.False(view.friendListPanel.activeSelf);
        Assert.True(view.buttonsCtrler.buttonImages[1].gameObject.activeSelf);

        CppMsgSyndicateAttributeInfo syn = new CppMsgSyndicateAttributeInfo();
        syn.idSyndicate = 88;
        syn.dwSyndicatePopulation = 2;
        syn.ucSynRank = 3;
        syn.szLeader = GameDataTests.Gb("盟主");
        // The attribute message shows the joined panel with the leader and rank 3 as the level,
        // and it sets off two requests to the core.
        FromCore(CppMsgId._CppMsg_GameServer_SYNATTRINFO, syn);
        Assert.True(view.legionPanelScript.joinedPanel.activeSelf);
        Assert.Equal("盟主", view.legionPanelScript.statLeader.text);
        Assert.Equal("3", view.legionPanelScript.statLevel.text);
        CppMsgSyndicate nameQuery = null;
        CppMsgName listQuery = null;
        // If either request is missing, its variable stays null and the checks below fail on it.
        foreach (NativeCoreStub.Call call in TestApp.TakeCalls())
        {
            if (call.MsgType == (short)CppMsgId._CppMsg_GameServer_SYNDICATE)
                nameQuery = TestApp.Deserialize<CppMsgSyndicate>(call.Data);
            if (call.MsgType == (short)CppMsgId._CppMsg_GameServer_NAME)
                listQuery = TestApp.Deserialize<CppMsgName>(call.Data);
        }
        Assert.Equal(6u, nameQuery.usAction);
        // The syndicate query targets id 88, taken from the attribute message.
        Assert.Equal(88u, nameQuery.idTarget);
        Assert.Equal((uint)MsgName.enNameAct.NAMEACT_MEMBERLIST, listQuery.usType);

        CppMsgSynProfferAttrib proffer = new CppMsgSynProfferAttrib();
        proffer.setProfferAttribs.Add(new CppMsgST_SYNPROFFERATTRIB { usAttributeType = 2, nAttributeData = 30 });
        proffer.setProfferAttribs.Add(new CppMsgST_SYNPROFFERATTRIB { usAttributeType = 7, nAttributeData = 12 });
        FromCore(CppMsgId._CppMsg_GameServer_SYNPROFFERATTRIB, proffer);
        // The two proffer attributes add up to the total share: 30 + 12 = 42.
        Assert.Equal("42", view.legionPanelScript.statTotalShare.text);
        CppMsgTalk announce = new CppMsgTalk();
        announce.unTxtAttribute = 2111;
        for (int i = 0; i < 3; i++)
            announce.szBufs.Add(GameDataTests.Gb(""));
        // The text sits in the fourth buffer after three empty ones, and its leading space and
        // trailing newline are trimmed on the board.
        announce.szBufs.Add(GameDataTests.Gb(" 今晚攻城\n"));
        FromCore(CppMsgId._CppMsg_GameServer_TALK, announce);
        Assert.Equal("今晚攻城", view.legionPanelScript.bbContent.text);
        TestApp.Click(view, "legionPanel/joinedPanel/btnAnnouncement");
        // The announcement panel shows the same text.
        Assert.Equal("今晚攻城", view.legionPanelScript.legionAnnouncementText.text);
        TestApp.Click(view, "legionPanel/legionAnnouncement/btnClose");
        Assert.False(view.legionPanelScript.legionAnnouncement.activeSelf);

        CppMsgSyndicate name = new CppMsgSyndicate();
        name.usAction = 14;
        name.szBufs.Add(GameDataTests.Gb("青云盟"));
        FromCore(CppMsgId._CppMsg_GameServer_SYNDICATE, name);
        // The syndicate name message sets the panel's title.
        Assert.Equal("青云盟", view.legionPanelScript.statTitle.text);

        CppMsgName list = new CppMsgName();
        list.usType = (uint)MsgName.enNameAct.NAMEACT_MEMBERLIST;
        list.szBufs.Add(GameDataTests.Gb("88 老大 1 1 x 50 0 900 30"));
        list.szBufs.Add(GameDataTests.Gb("88 小弟 2 0 x 20 0 100 5"));
        // The two rows give the first cell's level 50 and power 900, and one of the two members
        // counts as online.
        FromCore(CppMsgId._CppMsg_GameServer_NAME, list);
        TestApp.Frames();

        Assert.Equal("1", view.legionScrollViewCtrler.onlineNumber.text);
        Assert.Equal("2", view.legionScrollViewCtrler.totalNumber.text);
        List<string> names = new List<string>();
        foreach (LegionMemberButtonCellView cell in view.legionScrollViewCtrler.myScroller.GetComponentsInChildren<LegionMemberButtonCellView>())
        {
            names.Add(cell.nameText.text);
        }
        // Cells keep the order in which the members came.
        Assert.Equal(new[] { "老大", "小弟" }, names.ToArray());
        LegionMemberButtonCellView first = view.legionScrollViewCtrler.myScroller.GetComponentsInChildren<LegionMemberButtonCellView>()[0];
        Assert.Equal("50级", first.levelText.text);
        Assert.Equal("盟主", first.rankText.text);
        Assert.Equal("900战力", first.bpText.text);
        TestApp.Click(first, "");
        // Clicking a cell opens the same member menu that the friend buttons open.
        Assert.Equal("老大", view.socialPopMenu.playerNameText.text);
        // The list's header folds it.
        TestApp.Click(view, "legionPanel/legionScrollViewCtrler");
        Assert.False(view.legionScrollViewCtrler.myScroller.gameObject.activeSelf);

        TestApp.Click(view, "buttonsCtrler/friendsButton");
        Assert.True(view.friendListPanel.activeSelf);
        // The friends tab brings the friend lists back and turns off the legion tab's image.
        Assert.False(view.buttonsCtrler.buttonImages[1].gameObject.activeSelf);
    }
}
