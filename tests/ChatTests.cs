/*
 * Drives the chat UI through TestApp as the running game would: LogIn delivers the hero from the
 * native core, then each test shows the chat panel, types and clicks, and checks both the views
 * and the talk requests sent back to the core. TakeCalls drains the recorded core calls, so each
 * assertion sees only the calls made since the previous drain. Talk builds incoming lines with
 * four GB2312 buffers: sender, receiver, an empty buffer, and the content. Sent lines are checked
 * in the same four-part order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AppLogic;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChatTests
{
    /// <summary>
    /// The hero's name as sent at login. Tests use it as the sender of every outgoing line and to
    /// trigger the talk-to-self refusal.
    /// </summary>
    private const string Hero = "我自己";

    /// <summary>The hero as the game server hands it over after the game login.</summary>
    private static void LogIn()
    {
        TestApp.Start();
        GameManager gm = Singleton<GameManager>.Instance;
        // Gives the login a server choice to record against when no earlier test has set one.
        if (gm.lastServerScrollerData == null)
        {
            gm.lastServerScrollerData = new ServerScrollerData { name = "s1", showname = "一区" };
        }
        CppMsgUserInfo info = new CppMsgUserInfo();
        info.id = 77;
        info.ucLevel = 35;
        info.dwLookFace = 1234;
        info.ucProfession = 10;
        info.ucGodLevel = 2;
        info.szBufss.Add(Encoding.GetEncoding("GB2312").GetBytes(Hero));
        // The user-info message is handed to the app as if it came from the core; Frames lets its
        // handlers run.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_USERINFO, info);
        TestApp.Frames();
        // The login record MsgUserInfo keeps is the server choice's; leave none behind.
        gm.serverListData.RecentList.RemoveAll(r => r.playername == Hero);
        // Discards the core calls made during login, so tests start with an empty call log.
        TestApp.TakeCalls();
        // Clears chat history left by earlier tests, so counts such as "exactly one row" hold.
        GameDataPool.Instance.chatHistory.GameReset();
    }

    private static CppMsgTalk Talk(uint channel, string sender, string receiver, string content)
    {
        CppMsgTalk msg = new CppMsgTalk();
        msg.unTxtAttribute = channel;
        // A fixed time keeps the messages identical on every run.
        msg.dwTime = 1700000000;
        foreach (string s in new[] { sender, receiver, "", content })
        {
            msg.szBufs.Add(Encoding.GetEncoding("GB2312").GetBytes(s));
        }
        return msg;
    }

    /// <summary>
    /// Every recorded call is drained, and only talk requests are kept, so calling this also
    /// empties the log of other calls.
    /// </summary>
    private static List<CppMsgTalk> SentTalks()
    {
        List<CppMsgTalk> talks = new List<CppMsgTalk>();
        foreach (NativeCoreStub.Call call in TestApp.TakeCalls())
        {
            if (call.Name == "SendReqToCpp" && call.MsgType == (short)CppMsgId._CppMsg_GameServer_TALK)
            {
                talks.Add(TestApp.Deserialize<CppMsgTalk>(call.Data));
            }
        }
        return talks;
    }

    private static string Gb(byte[] data)
    {
        return Encoding.GetEncoding("GB2312").GetString(data);
    }

    /// <summary>The chat panel, shown as the game main view shows it.</summary>
    private static GUIChatArray ShowChat(params string[] options)
    {
        // The option string is passed through StrInfo. Two frames give the panel time to build its
        // views before it is looked up.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, TestApp.StrInfo(options), AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.Frames(2);
        return TestApp.Shown<GUIChatArray>();
    }

    private static List<T> Rows<T>(ScrollViewList list) where T : Component
    {
        List<T> rows = new List<T>();
        // Unity's GetComponentsInChildren without includeInactive skips inactive objects, so
        // hidden rows are not counted.
        foreach (T row in list.scrollRect.content.GetComponentsInChildren<T>())
        {
            rows.Add(row);
        }
        return rows;
    }

    [Fact]
    public void ALineTypedInThePrivateChannelReachesTheCoreAndIsShown()
    {
        LogIn();
        // "isPrivate yes 小明" opens the private view with 小明 as the partner.
        GUIChatArray chat = ShowChat("isPrivate yes 小明");
        GUIChatPrivateMain view = chat.guiChatPrivateMain;
        Assert.True(view.gameObject.activeInHierarchy);
        Assert.Equal("小明", view.textPlayerName.text);
        TestApp.TakeCalls();

        // Leading and trailing spaces are trimmed before sending, but the inner space stays: "  你好
        // hi  " is sent as "你好 hi".
        TestApp.Type(chat, "guiChatPrivateMain/inputField", "  你好 hi  ");
        TestApp.Click(chat, "guiChatPrivateMain/btnSend");

        CppMsgTalk sent = Assert.Single(SentTalks());
        // 2001 is the private channel used by every private line in these tests.
        Assert.Equal(2001u, sent.unTxtAttribute);
        Assert.Equal(new[] { Hero, "小明", "", "你好 hi" }, sent.szBufs.ConvertAll(Gb));
        // The input is cleared only after a successful send.
        Assert.Equal("", view.inputField.text);
        TestApp.Frames();
        ChatPrivateContentItem row = Assert.Single(Rows<ChatPrivateContentItem>(view.contScrollViewList));
        Assert.Contains("你好 hi", row.myContent.text);

        // The Return key sends the line too.
        TestApp.Type(chat, "guiChatPrivateMain/inputField", "再见");
        TestApp.PressKey(KeyCode.Return);
        Assert.Equal("再见", Gb(Assert.Single(SentTalks()).szBufs[3]));
    }

    [Fact]
    public void ALineOfTheMainViewIsAnsweredFromTheChatPanelAndAPrivateReplyIsKeptInItsConversation()
    {
        LogIn();
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2001, "小红", Hero, "在吗"));
        TestApp.Frames();
        // The main view's chat line shows 小红's line; its channel button opens the chat panel with
        // the reply input already active and 小红 as the receiver.
        TestApp.Click(TestApp.Shown<MainViewCtrler>(), "chatNormalItem/btnChannel");
        TestApp.Frames();
        Assert.Equal(AppMainScene.EnumSubDlg.GameChatDlg, AppMainScene.CurrShowDlg);
        GUIChatArray chat = TestApp.Shown<GUIChatArray>();
        Assert.True(chat.guiChat.normalChildView.inputPanel.activeInHierarchy);
        TestApp.TakeCalls();

        // Each refusal is shown as a tip: no text, too long (51 Chinese characters are 102 GB2312 bytes), an emoji.
        string input = "guiChat/normalChildView/inputPanel/inputField", send = "guiChat/normalChildView/inputPanel/btnSend";
        // 51 copies of '好' take 102 GB2312 bytes, over the 100-byte limit. Each refusal replaces
        // the text in dlgTip2.
        Dictionary<string, string> tips = new Dictionary<string, string>
        {
            { "", "发送信息不能为空" }, { new string('好', 51), "发送消息太长" }, { "😀", "不支持自带的Emoji表情" },
        };
        foreach (KeyValuePair<string, string> tip in tips)
        {
            TestApp.Type(chat, input, tip.Key);
            TestApp.Click(chat, send);
            Assert.Equal(tip.Value, GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        }
        TestApp.Type(chat, input, "在的");
        TestApp.Click(chat, send);
        CppMsgTalk sent = Assert.Single(SentTalks());
        Assert.Equal(2001u, sent.unTxtAttribute);
        Assert.Equal(new[] { Hero, "小红", "", "在的" }, sent.szBufs.ConvertAll(Gb));
        // The input panel hides itself after the reply is sent.
        Assert.False(chat.guiChat.normalChildView.inputPanel.activeSelf);
        // The conversation with 小红 keeps the incoming line and the reply, in arrival order.
        Assert.Equal(new[] { "在吗", "在的" }, GameDataPool.Instance.chatHistory.GetPrivateRecordByPlayerName("小红").ConvertAll(i => i.ContentText));

        TestApp.Click(chat, "guiChat/btnReturn");
        Assert.Equal(AppMainScene.EnumSubDlg.GameMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void EachSendErrorIsShownAndNothingIsSent()
    {
        LogIn();
        GUIChatArray chat = ShowChat("isPrivate yes 小明");
        GUIChatPrivateMain view = chat.guiChatPrivateMain;
        TestApp.TakeCalls();
        // The line takes no emoji and at most 100 GB2312 bytes as it is typed (51 Chinese characters are 102).
        string input = "guiChatPrivateMain/inputField";
        // 50 copies of '好' fill the 100-byte limit exactly and are accepted. The 51-character text
        // and the emoji text are refused as typed, so the 50-character value remains.
        TestApp.Type(chat, input, new string('好', 50));
        TestApp.Type(chat, input, new string('好', 51));
        TestApp.Type(chat, input, "好😀");
        Assert.Equal(new string('好', 50), view.inputField.text);
        Dictionary<string, string> tips = new Dictionary<string, string>
        {
            { "   ", "发送信息不能为空" },
            { "看[这里]", "发送消息包含非法字符" },
        };
        // Whitespace counts as no text, and square brackets are refused. On a refusal the typed
        // text is left in the input.
        foreach (KeyValuePair<string, string> tip in tips)
        {
            TestApp.Type(chat, input, tip.Key);
            TestApp.Click(chat, "guiChatPrivateMain/btnSend");
            Assert.Equal(tip.Value, GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
            Assert.Equal(tip.Key, view.inputField.text);
        }
        // Making the hero the partner triggers the talk-to-self refusal, and nothing is sent.
        view.SetData(Hero, 0);
        TestApp.Type(chat, input, "hi");
        TestApp.Click(chat, "guiChatPrivateMain/btnSend");
        Assert.Equal("不能对自己说话！", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        Assert.Empty(SentTalks());

        // The checks MsgTalk makes for every sender: no text, a private line without receiver.
        Assert.Equal(Network.StructMsg.MsgTalk.SendMsgError.MsgNone, Network.StructMsg.MsgTalk.SendMsg(2009, Hero, "", ""));
        // A private-channel line without a receiver is refused before anything reaches the core.
        Assert.Equal(Network.StructMsg.MsgTalk.SendMsgError.PrivateChannelNoRecvName, Network.StructMsg.MsgTalk.SendMsg(2001, Hero, "", "hi"));
        Assert.Empty(SentTalks());
        // A null receiver is replaced with "大家", and a 50-character line passes the length check.
        Assert.Equal(Network.StructMsg.MsgTalk.SendMsgError.Sucess, Network.StructMsg.MsgTalk.SendMsg(2009, Hero, null, new string('好', 50)));
        Assert.Equal("大家", Gb(Assert.Single(SentTalks()).szBufs[1]));
    }

    [Fact]
    public void ReceivedTalkIsShownInTheWorldAndPrivateViewsAndSystemTalkAsATip()
    {
        LogIn();
        GUIChatArray chat = ShowChat();
        GUIChatWorldChannel world = chat.GetComponentInChildren<GUIChatWorldChannel>();
        GUIChatPrivateChannelPlayerView players = chat.GetComponentInChildren<GUIChatPrivateChannelPlayerView>();

        // World talk is "<2 chars><sender id>]><text>".
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2017, "老王", "大家", "ab123]>大家好"));
        // In the world line, "ab" are the two leading characters and 123 is read as the sender's
        // id, which the history stores as SenderGuid.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2001, "小红", Hero, "在吗"));
        TestApp.Frames(2);
        ChatWorldChannelTextItem line = Assert.Single(Rows<ChatWorldChannelTextItem>(world.contentScrollViewList));
        Assert.Contains("大家好", line.textContent.text);
        Assert.Equal("1", line.textIndex.text);
        Assert.Equal(123ul, GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(ChatLogic.ChannelType.World)[0].SenderGuid);
        ChatPrivateChannelPlayerItem partner = Assert.Single(Rows<ChatPrivateChannelPlayerItem>(players.contentScrollViewList));
        Assert.Equal("小红", partner.textPlayerName.text);
        // One unread private line shows a badge of 1, and the partner row previews its text.
        Assert.Equal("1", partner.textUnReadMsg.text);
        Assert.Contains("在吗", partner.contexTextRich.text);

        // Opening the conversation shows the line and marks it read; back in the list, the row
        // stays with its unread badge hidden.
        TestApp.Click(partner, "");
        // An empty path clicks the row itself, which opens the conversation with that partner.
        TestApp.Frames(2);
        ChatPrivateContentItem bubble = Assert.Single(Rows<ChatPrivateContentItem>(chat.guiChatPrivateMain.contScrollViewList));
        Assert.Contains("在吗", bubble.otherContent.text);
        // Opening the conversation marks the line read, so returning to the list hides the badge
        // but keeps the row.
        Assert.Equal(0, GameDataPool.Instance.chatHistory.GetUnReadAmountPrivateChannelMsg("小红"));
        TestApp.Click(chat, "guiChatPrivateMain/btnReturn");
        TestApp.Frames(2);
        partner = Assert.Single(Rows<ChatPrivateChannelPlayerItem>(players.contentScrollViewList));
        Assert.True(partner.gameObject.activeInHierarchy);
        Assert.False(partner.textUnReadMsg.gameObject.activeInHierarchy);

        // System talk shows a tip only with one of the SysTalkShowTip keywords.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2005, "SYSTEM", Hero, "服务器即将维护"));
        TestApp.Frames();
        // The maintenance line contains no SysTalkShowTip keyword, so no tip appears. The next
        // line contains one, so the tip shows it verbatim.
        Assert.False(GuiCommonDlg.Instance.dlgTip.gameObject.activeSelf);
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2005, "SYSTEM", Hero, "恭喜小红获得神兽"));
        TestApp.Frames();
        Assert.True(GuiCommonDlg.Instance.dlgTip.gameObject.activeSelf);
        Assert.Equal("恭喜小红获得神兽", GuiCommonDlg.Instance.dlgTip.txtMsg.text);
    }

    [Fact]
    public void TheHeroPanelShowsTheHerosNameAndLevel()
    {
        LogIn();
        PlayerPanelCtrler panel = ((MainViewCtrler)AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameMainDlg)).playerPanel;
        HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
        // Name and stats are applied directly from the hero data filled at login: level 35,
        // profession 10 shown as 战士, god level 2.
        panel.SetName(hero.HeroName);
        panel.SetStat();
        Assert.Equal(Hero, panel.playerName.text);
        Assert.Equal("LV.35", panel.playerLevel.text);
        Assert.Equal("战士", panel.playerJob.text);
        Assert.Equal("神力等级：2", panel.playerGodPowerLevel.text);
        Assert.True(panel.vipNode.activeSelf);
    }

    [Fact]
    public void TheEmotionPanelListsTheEmotionsAndAPickedOneGoesIntoTheLine()
    {
        LogIn();
        GUIChatArray chat = ShowChat("isPrivate yes 小明");
        GUIChatPrivateMain view = chat.guiChatPrivateMain;
        TestApp.Click(chat, "guiChatPrivateMain/btnEmotion");
        TestApp.Frames();

        // EmotionIco lists the frames of emotions 1 and 7.
        ChatEmotionItem[] items = chat.guiEmotion.viewRectTransform.GetComponentsInChildren<ChatEmotionItem>();
        Assert.Equal(new[] { "#01", "#07" }, System.Array.ConvertAll(items, i => i.emotionName));
        Assert.Equal(2, items[0].GetComponent<ImageAni>().spriteList.Count);

        TestApp.Type(chat, "guiChatPrivateMain/inputField", "笑");
        TestApp.TakeCalls();
        // Picking an emotion appends its code plus a space and closes the panel. The trailing
        // space is trimmed when the line is sent.
        TestApp.Click(items[1], "");
        Assert.False(chat.guiEmotion.gameObject.activeSelf);
        Assert.Equal("笑#07 ", view.inputField.text);
        TestApp.Click(chat, "guiChatPrivateMain/btnSend");
        Assert.Equal("笑#07", Gb(Assert.Single(SentTalks()).szBufs[3]));

        // The panel's close button closes it with nothing picked.
        TestApp.Click(chat, "guiChatPrivateMain/btnEmotion");
        // Closing with the button leaves the input as it was.
        TestApp.Click(chat, "guiEmotion/btnClose");
        Assert.False(chat.guiEmotion.gameObject.activeSelf);
    }

    [Fact]
    public void APlayersNameInALineOpensTheTipWhosePrivateChatOpensTheConversation()
    {
        LogIn();
        GUIChatArray chat = ShowChat();
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2017, "老王", "大家", "ab123]>大家好"));
        TestApp.Frames(2);
        ChatWorldChannelTextItem line = Assert.Single(Rows<ChatWorldChannelTextItem>(chat.GetComponentInChildren<GUIChatWorldChannel>().contentScrollViewList));
        // The sender's name is the line's first link; the tip copies it, closes on a tap beside it or opens the conversation.
        line.textContent.onHrefClick.Invoke("0");
        // Link "0" is the sender's name, so the tip names 老王.
        Assert.Equal("老王", chat.guiPrivateChannelTip.textPlayerName.text);
        TestApp.TakeCalls();
        TestApp.Click(chat, "tipPanel/guiPrivateChannelTip/btnCopyName");
        // The copy request carries the name as UTF-8, unlike the GB2312 used for talk.
        Assert.Contains(TestApp.TakeCalls(), c => c.Name == "_CopytoClipboard" && Encoding.UTF8.GetString(c.Data).StartsWith("老王"));
        Assert.False(chat.guiPrivateChannelTip.gameObject.activeInHierarchy);
        line.textContent.onHrefClick.Invoke("0");
        // A tap on tipPanel outside the tip closes it, just as the copy button did.
        TestApp.Click(chat, "tipPanel");
        Assert.False(chat.guiPrivateChannelTip.gameObject.activeInHierarchy);
        line.textContent.onHrefClick.Invoke("0");
        TestApp.Click(chat, "tipPanel/guiPrivateChannelTip/btnEnterPrivate");
        // Entering private chat hides the whole tip panel and opens the conversation with the
        // named player.
        Assert.False(chat.guiPrivateChannelTip.transform.parent.gameObject.activeSelf);
        Assert.True(chat.guiChatPrivateMain.gameObject.activeInHierarchy);
        Assert.Equal("老王", chat.guiChatPrivateMain.textPlayerName.text);
    }

    [Fact]
    public void AnItemShownInALineIsAskedOfItsOwner()
    {
        LogIn();
        GUIChatArray chat = ShowChat();
        // "$[type player item name]$" shows the item; its link asks the owner for that item.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2017, "老王", "大家", "ab123]>看$[1 2017 3003 宝剑]$"));
        // "$[1 2017 3003 宝剑]$" shows the item. Link "0" is the sender name, so the item is link
        // "1".
        TestApp.Frames(2);
        ChatWorldChannelTextItem shown = Assert.Single(Rows<ChatWorldChannelTextItem>(chat.GetComponentInChildren<GUIChatWorldChannel>().contentScrollViewList));
        TestApp.TakeCalls();
        shown.textContent.onHrefClick.Invoke("1");
        NativeCoreStub.Call query = Assert.Single(TestApp.TakeCalls(), c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId._CppMsg_GameServer_QUERY_INFO);
        // The query sends the third field of the item tag, 3003, as dwData.
        Assert.Equal(3003u, TestApp.Deserialize<CppMsgQueryInfo>(query.Data).dwData);
    }

    [Fact]
    public void TheWorldViewsUnpostedTabAsksForTheFirstPageAndShowsItsLinesWithTheirCost()
    {
        LogIn();
        GUIChatArray chat = ShowChat();
        ScrollViewList list = chat.GetComponentInChildren<GUIChatWorldChannel>().contentScrollViewList;
        TestApp.TakeCalls();
        TestApp.Click(chat, "guiChat/worldView/btnUnPost");
        CppMsgMsgAction ask = TestApp.Deserialize<CppMsgMsgAction>(TestApp.TakeCalls().Single(c => c.MsgType == (short)CppMsgId._CppMsg_GameServer_ACTION).Data);
        // The request asks for page 1, which idTarget 1 carries, under action 9698.
        Assert.Equal(new[] { 9698u, 1u }, new[] { ask.usAction, ask.idTarget });

        CppMsgMessageList page = new CppMsgMessageList { usAmount = 1, nPageNo = 1 };
        page.tMessages.Add(new CppMsgMessageList_Message_t { szName = Encoding.GetEncoding("GB2312").GetBytes("老张"), szWords = Encoding.GetEncoding("GB2312").GetBytes("ab9]>求组队"), nAddition = 30 });
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_MESSAGE_LIST, page);
        TestApp.Frames();
        ChatWorldChannelTextItem line = Assert.Single(Rows<ChatWorldChannelTextItem>(list));
        Assert.Contains("求组队", line.textContent.text);
        // nAddition of the message is shown as its cost.
        Assert.Equal("30", line.textCost.text);
        // The posted tab shows the posted lines: none yet.
        TestApp.Click(chat, "guiChat/worldView/btnPosted");
        TestApp.Frames();
        // No lines have been posted, so the posted tab shows no rows.
        Assert.Empty(Rows<ChatWorldChannelTextItem>(list));
    }
}
