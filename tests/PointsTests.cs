/*
 * Tests the points feature against a test box server, which pushes balance and change messages and
 * answers the app's queries. After frames pass, each test checks the IntegralData object held by
 * the AppManager singleton, which every test and helper shares. Sync sends a new balance and waits
 * for it, so anything the server sent before it has been handled by then. Sent runs a frame and
 * then reads what the app sent out. FromSettings walks from the tool menu through the settings to
 * the mall or the my-score page. Tests that count dictionary entries call ClearAll first so that
 * entries from earlier tests do not skew the counts.
 */
using System.Linq;
using AppLogic;
using EnhancedUI.EnhancedScroller;
using AppLogic.MainScene.Integral;
using MyGUI.CommonDlg;
using NetMsg;
using Network;
using UnityEngine;
using Xunit;

public class PointsTests
{
    /// <summary>
    /// The singleton is read on each access, so assertions see the same object the message handlers
    /// update.
    /// </summary>
    private static IntegralData Data
    {
        get { return Singleton<AppManager>.Get().integralData; }
    }

    /// <summary>
    /// Type is fixed at 1. The mall test expects the id text in each cell's name field.
    /// </summary>
    private static IntegralShopItem ShopItem(long id, int integral, int remain)
    {
        IntegralShopItem item = new IntegralShopItem();
        item.idItem = id;
        item.type = 1;
        item.integral = integral;
        item.remainCount = remain;
        return item;
    }

    [Fact]
    public void TheBalanceAndItsChangesComeFromTheBoxServerAndShowInThePopup()
    {
        TestServer server = TestApp.ConnectBoxServer();

        MsgTotalIntegral total = new MsgTotalIntegral();
        total.totalIntegral = 500;
        server.Send(MessageId.MsgTotalIntegral, total);
        // Assert.True fails the test when the condition does not hold within the frames
        // FramesUntil runs.
        Assert.True(TestApp.FramesUntil(() => Data.iTotalIntegral == 500));

        MsgIntegralChange change = new MsgIntegralChange();
        change.actionType = 1;
        change.integral = -30;
        change.totalIntegral = 470;
        server.Send(MessageId.MsgIntegralChange, change);
        Assert.True(TestApp.FramesUntil(() => Data.iTotalIntegral == 470));
        // The balance goes from 500 to 470 on a change of -30, and the test expects 30 in both
        // iIntegralHeaven and the popup text.
        Assert.Equal(30, Data.iIntegralHeaven);

        GuiCommonDlg_Integral popup = GuiCommonDlg.Instance.dlgIntegral;
        Assert.True(popup.gameObject.activeInHierarchy);
        Assert.Equal("30", popup.txtMsg.text);
        Assert.Equal("知道了", popup.txtOkBtn.text);
        TestApp.Click(popup, "rectBtnOk");
        Assert.False(popup.gameObject.activeInHierarchy);

        // Another kind of change is not shown and leaves the balance.
        change.actionType = 2;
        change.totalIntegral = 1;
        server.Send(MessageId.MsgIntegralChange, change);
        // The balance message serves as a barrier: once 500 shows again, the type-2 change sent
        // before it has been handled, so the closed popup at the next check proves that change
        // opened nothing.
        server.Send(MessageId.MsgTotalIntegral, total);
        Assert.True(TestApp.FramesUntil(() => Data.iTotalIntegral == 500));
        Assert.False(popup.gameObject.activeInHierarchy);
    }

    /// <summary>
    /// Only active cell views are returned, in hierarchy order, which the mall test reads as list
    /// order.
    /// </summary>
    private static ScoreMallItemCellView[] Cells(EnhancedScroller scroller)
    {
        return scroller.ScrollRect.content.GetComponentsInChildren<ScoreMallItemCellView>().Where(c => c.gameObject.activeSelf).ToArray();
    }

    /// <summary>What the app sends goes out on the next frame.</summary>
    private static T Sent<T>(TestServer server, MessageId id)
    {
        TestApp.Frames();
        return server.Receive<T>(id);
    }

    /// <summary>Sends a balance and waits for it: what the server sent before it has been handled.</summary>
    private static void Sync(TestServer server, long total)
    {
        MsgTotalIntegral msg = new MsgTotalIntegral();
        msg.totalIntegral = total;
        server.Send(MessageId.MsgTotalIntegral, msg);
        // If the total already equals the current balance, the wait passes at once and proves
        // nothing about earlier messages, so callers pass a value that differs from the current
        // one.
        Assert.True(TestApp.FramesUntil(() => Data.iTotalIntegral == total));
    }

    /// <summary>
    /// Opens the settings over the tool menu from the top bar, and presses the control of their
    /// points line that shows the label (the balance, or the mall's name), which closes them and
    /// shows its page.
    /// </summary>
    private static T FromSettings<T>(string control) where T : GUIBaseWindow
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        TestApp.InfoReply("13812345678");
        TestApp.Click(TestApp.Shown<AppLogic.MainScene.Common.GuiMainTopPanel>(), "btnSettings");
        AppSettingsDlg settings = TestApp.Shown<AppSettingsDlg>();
        TestApp.ClickLabel(settings, control);
        // Pressing the label must close the settings before the target page counts as shown.
        Assert.False(settings.gameObject.activeSelf);
        return TestApp.Shown<T>();
    }

    [Fact]
    public void TheMallAsksForItsFirstPageAndListsTheShopItemsOfEveryPage()
    {
        TestServer server = TestApp.ConnectBoxServer();
        // Clearing first means the shop dictionary count starts empty, so the count of 2 below
        // comes only from this reply.
        Data.ClearAll();
        Sync(server, 800);
        // The mall control is found by its label text, while the my-score control is found by the
        // balance text.
        GUIScoreMall mall = FromSettings<GUIScoreMall>("积分商城");
        Assert.Equal(AppMainScene.EnumSubDlg.ScoreMall, AppMainScene.CurrShowDlg);
        Assert.Equal("800", mall.scoreNumText.text);

        // Opening the mall asks for its first page; each reply refreshes the open mall.
        MsgQueryIntegralShopItemC2S query = Sent<MsgQueryIntegralShopItemC2S>(server, MessageId.MsgQueryIntegralShopItemC2S);
        // The first query asks for page 0 with 8 items per page.
        Assert.Equal(0, query.pageIndex);
        Assert.Equal(8, query.countPerPage);
        MsgQueryIntegralShopItemS2C reply = new MsgQueryIntegralShopItemS2C();
        reply.totalPage = 2;
        reply.items.Add(ShopItem(1001, 300, 5));
        reply.items.Add(ShopItem(1002, 1200, 0));
        server.Send(MessageId.MsgQueryIntegralShopItemS2C, reply);
        // The null check is needed because the dictionary may not exist before the first reply
        // after ClearAll.
        Assert.True(TestApp.FramesUntil(() => Data.shopItemsDic != null && Data.shopItemsDic.Count == 2));
        Assert.Equal(2, Data.iMallTotalPage);
        // Item 1002 has a remaining count of 0 and is still listed.
        ScoreMallItemCellView[] cells = Cells(mall.scoreMallEnhancedScroller);
        Assert.Equal(new[] { "1001", "1002" }, cells.Select(c => c.itemNameText.text));
        Assert.Equal(new[] { "300", "1200" }, cells.Select(c => c.itemScorePriceText.text));
        Assert.Equal(new[] { "5", "0" }, cells.Select(c => c.itemRemainNumberText.text));

        // The next page adds its items to the list; an item sent again is updated in place.
        reply = new MsgQueryIntegralShopItemS2C();
        reply.totalPage = 2;
        reply.items.Add(ShopItem(1001, 300, 4));
        reply.items.Add(ShopItem(1003, 50, 9));
        server.Send(MessageId.MsgQueryIntegralShopItemS2C, reply);
        // The dictionary holds 3 entries: 2 from the first page plus 1001 and 1003, with 1001
        // keyed again rather than added twice.
        Assert.True(TestApp.FramesUntil(() => Data.shopItemsDic.Count == 3));
        cells = Cells(mall.scoreMallEnhancedScroller);
        // Item 1001 keeps its first place in the list while its remaining count drops from 5 to 4.
        Assert.Equal(new[] { "1001", "1002", "1003" }, cells.Select(c => c.itemNameText.text));
        Assert.Equal("4", cells[0].itemRemainNumberText.text);
        TestApp.Click(mall, "btnReturn");
        // Returning from the mall leads back to the tool menu that FromSettings opened.
        Assert.Equal(AppMainScene.EnumSubDlg.SecretToolMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void AnExchangeIsSentAndItsResultLeavesTheBalanceToTheServer()
    {
        TestServer server = TestApp.ConnectBoxServer();
        Sync(server, 900);

        // The arguments map to type, item id and consignee id, as the following assertions show.
        MsgIntegral.SendMsgExchangeIntegralItemC2S(2, 1001, 77);
        MsgExchangeIntegralItemC2S sent = Sent<MsgExchangeIntegralItemC2S>(server, MessageId.MsgExchangeIntegralItemC2S);
        Assert.Equal(2, sent.type);
        Assert.Equal(1001, sent.itemId);
        Assert.Equal(77, sent.consigneeId);

        // Success and an error code are both taken without touching the balance; the balance
        // follows the server's change message.
        MsgExchangeIntegralItemS2C result = new MsgExchangeIntegralItemS2C();
        result.rtCode = MsgExchangeIntegralItemS2C.returnCode.RT_OK;
        server.Send(MessageId.MsgExchangeIntegralItemS2C, result);
        result.rtCode = MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL;
        server.Send(MessageId.MsgExchangeIntegralItemS2C, result);
        // A fixed number of frames is run here because neither result changes any state that could
        // be waited on.
        TestApp.Frames(3);
        Assert.Equal(900, Data.iTotalIntegral);
        // The balance still follows a later server total, so the handler did not stop balance
        // updates.
        Sync(server, 600);
    }

    private static IntegralConsigneeReal Real(long id, string name, string phone, string addr)
    {
        IntegralConsigneeReal info = new IntegralConsigneeReal();
        info.id = id;
        info.name = name;
        info.phone = phone;
        info.addr = addr;
        return info;
    }

    /// <summary>
    /// Game type 1 and region 3 match the values the add and modify calls send below.
    /// </summary>
    private static IntegralConsigneeVirtual Virtual(long id, string account, int server)
    {
        IntegralConsigneeVirtual info = new IntegralConsigneeVirtual();
        info.id = id;
        info.passport_account = account;
        info.game_type = 1;
        info.region_id = 3;
        info.server_id = server;
        return info;
    }

    [Fact]
    public void RealAndVirtualConsigneesAreAddedModifiedAndQueried()
    {
        TestServer server = TestApp.ConnectBoxServer();
        Data.ClearAll();

        // The arguments are name, phone and address, in that order.
        MsgIntegral.SendMsgAddIntegralConsigneeRealC2S("张三", "13800000000", "北京路1号");
        IntegralConsigneeReal real = Sent<MsgAddIntegralConsigneeRealC2S>(server, MessageId.MsgAddIntegralConsigneeRealC2S).consigneddInfo;
        Assert.Equal(new[] { "张三", "13800000000", "北京路1号" }, new[] { real.name, real.phone, real.addr });
        MsgAddIntegralConsigneeRealS2C added = new MsgAddIntegralConsigneeRealS2C();
        added.rtCode = MsgAddIntegralConsigneeRealS2C.returnCode.RT_OK;
        // The server assigns id 5, and the client keys its real-consignee dictionary by the id in
        // the reply.
        added.consigneddInfo = Real(5, real.name, real.phone, real.addr);
        server.Send(MessageId.MsgAddIntegralConsigneeRealS2C, added);
        Assert.True(TestApp.FramesUntil(() => Data.dicConsigneeReal != null && Data.dicConsigneeReal.ContainsKey(5)));

        // Modify takes the id first. The reply echoes the sent info, and only the address differs
        // from entry 5.
        MsgIntegral.SendMsgModifyIntegralConsigneeRealC2S(5, "张三", "13800000000", "上海路2号");
        real = Sent<MsgModifyIntegralConsigneeRealC2S>(server, MessageId.MsgModifyIntegralConsigneeRealC2S).consigneddInfo;
        Assert.Equal(5, real.id);
        MsgModifyIntegralConsigneeRealS2C modified = new MsgModifyIntegralConsigneeRealS2C();
        modified.rtCode = MsgModifyIntegralConsigneeRealS2C.returnCode.RT_OK;
        modified.consigneddInfo = real;
        server.Send(MessageId.MsgModifyIntegralConsigneeRealS2C, modified);
        Assert.True(TestApp.FramesUntil(() => Data.dicConsigneeReal[5].addr == "上海路2号"));

        // The arguments are passport, game type, region and server.
        MsgIntegral.SendMsgAddIntegralConsigneeVirtualC2S("passport1", 1, 3, 12);
        IntegralConsigneeVirtual virt = Sent<MsgAddIntegralConsigneeVirtualC2S>(server, MessageId.MsgAddIntegralConsigneeVirtualC2S).consigneddInfo;
        Assert.Equal(new[] { 1, 3, 12 }, new[] { virt.game_type, virt.region_id, virt.server_id });
        MsgAddIntegralConsigneeVirtualS2C addedV = new MsgAddIntegralConsigneeVirtualS2C();
        addedV.rtCode = MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_OK;
        // Id 8 is the key used by the modify call and the later lookup.
        addedV.consigneddInfo = Virtual(8, virt.passport_account, 12);
        server.Send(MessageId.MsgAddIntegralConsigneeVirtualS2C, addedV);
        Assert.True(TestApp.FramesUntil(() => Data.dicConsigneeVirtual != null && Data.dicConsigneeVirtual.ContainsKey(8)));

        MsgIntegral.SendMsgModifyIntegralConsigneeVirtualC2S(8, "passport1", 1, 3, 14);
        virt = Sent<MsgModifyIntegralConsigneeVirtualC2S>(server, MessageId.MsgModifyIntegralConsigneeVirtualC2S).consigneddInfo;
        Assert.Equal(8, virt.id);
        MsgModifyIntegralConsigneeVirtualS2C modifiedV = new MsgModifyIntegralConsigneeVirtualS2C();
        modifiedV.rtCode = MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_OK;
        modifiedV.consigneddInfo = virt;
        server.Send(MessageId.MsgModifyIntegralConsigneeVirtualS2C, modifiedV);
        // Entry 8 takes the server id 14 from the modify reply in place of 12.
        Assert.True(TestApp.FramesUntil(() => Data.dicConsigneeVirtual[8].server_id == 14));

        // The query goes out on 124; the server answers the virtual list on 124 and the real one on 125.
        MsgIntegral.SendMsgQueryIntegralConsigneeVirtual();
        // Only the fact that the query went out is checked, and the received message is discarded.
        Sent<MsgQueryIntegralConsigneeVirtual>(server, MessageId.MsgQueryIntegralConsigneeVirtual);
        MsgQueryIntegralConsigneeVirtual listV = new MsgQueryIntegralConsigneeVirtual();
        listV.consigneddInfo.Add(Virtual(9, "passport2", 20));
        server.Send(MessageId.MsgQueryIntegralConsigneeVirtual, listV);
        MsgQueryIntegralConsigneeReal listR = new MsgQueryIntegralConsigneeReal();
        listR.consigneddInfo.Add(Real(6, "李四", "13900000000", "广州路3号"));
        server.Send(MessageId.MsgQueryIntegralConsigneeReal, listR);
        // Each dictionary then holds two entries: 9 is added beside 8, and 6 beside 5, so list
        // replies add to what is kept and do not replace it.
        Assert.True(TestApp.FramesUntil(() => Data.dicConsigneeReal.Count == 2 && Data.dicConsigneeVirtual.Count == 2));
        Assert.Equal("passport2", Data.dicConsigneeVirtual[9].passport_account);
        Assert.Equal("李四", Data.dicConsigneeReal[6].name);
    }

    [Fact]
    public void AConsigneeReplyWithAnErrorCodeChangesNothing()
    {
        TestServer server = TestApp.ConnectBoxServer();
        // Clearing first makes the empty checks at the end depend only on the two error replies.
        Data.ClearAll();
        Sync(server, 100);

        MsgAddIntegralConsigneeRealS2C added = new MsgAddIntegralConsigneeRealS2C();
        added.rtCode = MsgAddIntegralConsigneeRealS2C.returnCode.RT_NOT_ENOUGH_INFO;
        added.consigneddInfo = Real(5, "", "13800000000", "北京路1号");
        server.Send(MessageId.MsgAddIntegralConsigneeRealS2C, added);
        MsgModifyIntegralConsigneeVirtualS2C modifiedV = new MsgModifyIntegralConsigneeVirtualS2C();
        modifiedV.rtCode = MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_REPEATED;
        modifiedV.consigneddInfo = Virtual(8, "passport1", 14);
        server.Send(MessageId.MsgModifyIntegralConsigneeVirtualS2C, modifiedV);
        // The balance of 200 differs from 100, so waiting for it guarantees both error replies
        // were handled first.
        Sync(server, 200);

        // Either null or empty is accepted, because ClearAll may leave the dictionaries unset.
        Assert.True(Data.dicConsigneeReal == null || Data.dicConsigneeReal.Count == 0);
        Assert.True(Data.dicConsigneeVirtual == null || Data.dicConsigneeVirtual.Count == 0);
    }

    [Fact]
    public void MyScoreShowsTheBalanceAndFollowsItsChanges()
    {
        TestServer server = TestApp.ConnectBoxServer();
        Sync(server, 1500);
        // Here the points line is found by its balance text, 1500.
        GUIMyScore myScore = FromSettings<GUIMyScore>("1500");
        Assert.Equal(AppMainScene.EnumSubDlg.MyScore, AppMainScene.CurrShowDlg);
        Assert.Equal("1500", myScore.scoreNumText.text);

        MsgIntegralChange change = new MsgIntegralChange();
        change.actionType = 1;
        change.integral = 25;
        change.totalIntegral = 1525;
        server.Send(MessageId.MsgIntegralChange, change);
        // 1500 plus a change of 25 gives the 1525 that the page text must reach.
        Assert.True(TestApp.FramesUntil(() => myScore.scoreNumText.text == "1525"));
        // The same change opens the points popup, which is closed here so it does not stay over
        // the later steps.
        TestApp.Click(GuiCommonDlg.Instance.dlgIntegral, "rectBtnOk");

        // No history is kept by the client: the list stays empty.
        myScore.SetData();
        Assert.Empty(myScore.scroller.ScrollRect.content.GetComponentsInChildren<ScoreInfoListItemCellView>());
        TestApp.Click(myScore, "btnReturn");
        Assert.Equal(AppMainScene.EnumSubDlg.SecretToolMainDlg, AppMainScene.CurrShowDlg);
    }
}
