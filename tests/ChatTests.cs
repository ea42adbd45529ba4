using System.Collections.Generic;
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
    private const string Hero = "我自己";

    /// <summary>The hero as the game server hands it over after the game login.</summary>
    private static void LogIn()
    {
        TestApp.Start();
        GameManager gm = Singleton<GameManager>.Instance;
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
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_USERINFO, info);
        TestApp.Frames();
        // The login record MsgUserInfo keeps is the server choice's; leave none behind.
        gm.serverListData.RecentList.RemoveAll(r => r.playername == Hero);
        TestApp.TakeCalls();
        GameDataPool.Instance.chatHistory.GameReset();
    }

    private static CppMsgTalk Talk(uint channel, string sender, string receiver, string content)
    {
        CppMsgTalk msg = new CppMsgTalk();
        msg.unTxtAttribute = channel;
        msg.dwTime = 1700000000;
        foreach (string s in new[] { sender, receiver, "", content })
        {
            msg.szBufs.Add(Encoding.GetEncoding("GB2312").GetBytes(s));
        }
        return msg;
    }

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
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, TestApp.StrInfo(options), AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.Frames(2);
        return TestApp.Shown<GUIChatArray>();
    }

    private static List<T> Rows<T>(ZenteTro list) where T : Component
    {
        List<T> rows = new List<T>();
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
        GUIChatArray chat = ShowChat("isPrivate yes 小明");
        GUIChatPrivateMain view = chat.guiChatPrivateMain;
        Assert.True(view.gameObject.activeInHierarchy);
        Assert.Equal("小明", view.textPlayerName.text);
        TestApp.TakeCalls();

        view.inputField.text = "  你好 hi  ";
        view.OnBtnSendMsg();

        CppMsgTalk sent = Assert.Single(SentTalks());
        Assert.Equal(2001u, sent.unTxtAttribute);
        Assert.Equal(new[] { Hero, "小明", "", "你好 hi" }, sent.szBufs.ConvertAll(Gb));
        Assert.Equal("", view.inputField.text);
        TestApp.Frames();
        ChatPrivateContentItem row = Assert.Single(Rows<ChatPrivateContentItem>(view.contZenteTro));
        Assert.Contains("你好 hi", row.myContent.text);
    }

    [Fact]
    public void ALineOfTheMainViewIsAnsweredOnItsChannelFromTheChatPanelsInputPanel()
    {
        LogIn();
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2009, "小红", Hero, "在吗"));
        TestApp.Frames();
        ((MainViewCtrler)AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameMainDlg)).chatNormalItem.OnNoneClickLink(Vector2.zero);
        GUIChat view = ShowChat().guiChat;
        Assert.True(view.normalChildView.inputPanel.activeSelf);
        TestApp.TakeCalls();

        // An empty line is refused as the private channel refuses it; a line goes to the sender.
        view.OnBtnSendMsg();
        Assert.Equal("发送信息不能为空", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        view.normalChildView.inputField.text = "在的";
        view.OnBtnSendMsg();
        CppMsgTalk sent = Assert.Single(SentTalks());
        Assert.Equal(2009u, sent.unTxtAttribute);
        Assert.Equal(new[] { Hero, "小红", "", "在的" }, sent.szBufs.ConvertAll(Gb));
        Assert.False(view.normalChildView.inputPanel.activeSelf);
    }

    [Fact]
    public void EachSendErrorIsShownAndNothingIsSent()
    {
        LogIn();
        GUIChatPrivateMain view = ShowChat("isPrivate yes 小明").guiChatPrivateMain;
        TestApp.TakeCalls();
        Dictionary<string, string> tips = new Dictionary<string, string>
        {
            { "   ", "发送信息不能为空" },
            // 51 Chinese characters are 102 GB2312 bytes; 50 of them (100 bytes) still go.
            { new string('好', 51), "发送消息太长" },
            { "看[这里]", "发送消息包含非法字符" },
            { "😀", "不支持自带的Emoji表情" },
        };
        foreach (KeyValuePair<string, string> tip in tips)
        {
            view.inputField.text = tip.Key;
            view.OnBtnSendMsg();
            Assert.Equal(tip.Value, GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
            Assert.Equal(tip.Key, view.inputField.text);
        }
        view.SetData(Hero, 0);
        view.inputField.text = "hi";
        view.OnBtnSendMsg();
        Assert.Equal("不能对自己说话！", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        Assert.Empty(SentTalks());

        // The checks MsgTalk makes for every sender: no text, a private line without receiver.
        Assert.Equal(Network.StructMsg.MsgTalk.SendMsgError.MsgNone, Network.StructMsg.MsgTalk.SendMsg(2009, Hero, "", ""));
        Assert.Equal(Network.StructMsg.MsgTalk.SendMsgError.PrivateChannelNoRecvName, Network.StructMsg.MsgTalk.SendMsg(2001, Hero, "", "hi"));
        Assert.Empty(SentTalks());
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
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2001, "小红", Hero, "在吗"));
        TestApp.Frames(2);
        ChatWorldChannelTextItem line = Assert.Single(Rows<ChatWorldChannelTextItem>(world.contentScrollViewList));
        Assert.Contains("大家好", line.textContent.text);
        Assert.Equal("1", line.textIndex.text);
        Assert.Equal(123ul, GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(ChatLogic.ChannelType.World)[0].SenderGuid);
        ChatPrivateChannelPlayerItem partner = Assert.Single(Rows<ChatPrivateChannelPlayerItem>(players.contentScrollViewList));
        Assert.Equal("小红", partner.textPlayerName.text);
        Assert.Equal("1", partner.textUnReadMsg.text);
        Assert.Contains("在吗", partner.contexTextRich.text);

        // Opening the conversation shows the line and marks it read.
        partner.OnClick();
        TestApp.Frames(2);
        ChatPrivateContentItem bubble = Assert.Single(Rows<ChatPrivateContentItem>(chat.guiChatPrivateMain.contZenteTro));
        Assert.Contains("在吗", bubble.otherContent.text);
        Assert.Equal(0, GameDataPool.Instance.chatHistory.GetUnReadAmountPrivateChannelMsg("小红"));

        // System talk shows a tip only with one of the SysTalkShowTip keywords.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_TALK, Talk(2005, "SYSTEM", Hero, "服务器即将维护"));
        TestApp.Frames();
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
        view.OnBtnEmotion();
        TestApp.Frames();

        // EmotionIco lists the frames of emotions 1 and 7.
        ChatEmotionItem[] items = chat.guiEmotion.viewRectTransform.GetComponentsInChildren<ChatEmotionItem>();
        Assert.Equal(new[] { "#01", "#07" }, System.Array.ConvertAll(items, i => i.emotionName));
        Assert.Equal(2, items[0].GetComponent<ImageAni>().spriteList.Count);

        view.inputField.text = "笑";
        TestApp.TakeCalls();
        items[1].OnClick();
        Assert.False(chat.guiEmotion.gameObject.activeSelf);
        Assert.Equal("笑#07 ", view.inputField.text);
        view.OnBtnSendMsg();
        Assert.Equal("笑#07", Gb(Assert.Single(SentTalks()).szBufs[3]));
    }
}
