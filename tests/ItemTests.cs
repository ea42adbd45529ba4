using System.Collections.Generic;
using System.Text;
using AppLogic;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests
{
    /// <summary>The hero as the game server hands it over: level 35, VIP 1, a bag of 6 slots.</summary>
    private static void LogIn()
    {
        TestApp.Start();
        // The tips every item view opens and closes.
        GameManager gm = Singleton<GameManager>.Instance;
        if (gm.lastServerScrollerData == null)
        {
            gm.lastServerScrollerData = new ServerScrollerData { name = "s1", showname = "一区" };
        }
        gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG).Reset();
        gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET).Reset();
        CppMsgUserInfo info = new CppMsgUserInfo();
        info.id = 77;
        info.ucLevel = 35;
        info.dwVipLevel = 1;
        info.ucOpenUserPackageSize = 6;
        info.ucEudemonPackSize = 5;
        info.szBufss.Add(Encoding.GetEncoding("GB2312").GetBytes("我自己"));
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_USERINFO, info);
        TestApp.Frames();
        // The login record MsgUserInfo keeps is the server choice's; leave none behind.
        gm.serverListData.RecentList.RemoveAll(r => r.playername == "我自己");
        TestApp.TakeCalls();
    }

    /// <summary>An item the game server adds (action 1; 3 updates it) to the bag (position 0) or the pet bag (1).</summary>
    private static void AddItem(uint id, uint type, uint amount, uint position = 0, string name = "", uint action = 1)
    {
        CppMsgItemInfo msg = new CppMsgItemInfo();
        msg.ucAction = action;
        msg.id = id;
        msg.dwType = type;
        msg.usAmount = amount;
        msg.usAmountLimit = Singleton<GameContents>.Instance.itemConfig.GetItemInfoByTypeId(type).usAmountLimit;
        msg.ucPosition = position;
        if (name != "")
        {
            msg.szBufs.Add(Encoding.GetEncoding("GB2312").GetBytes(name));
        }
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, msg);
    }

    private static List<T> Sent<T>(CppMsgId id)
    {
        List<T> sent = new List<T>();
        foreach (NativeCoreStub.Call call in TestApp.TakeCalls())
        {
            if (call.Name == "SendReqToCpp" && call.MsgType == (short)id)
            {
                sent.Add(TestApp.Deserialize<T>(call.Data));
            }
        }
        return sent;
    }

    private static BackPackage ShowBackPackage()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameBackPackageDlg, null, AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.Frames();
        return TestApp.Shown<BackPackage>();
    }

    [Fact]
    public void TheBackpackListsTheBagSortedInItsGrid()
    {
        LogIn();
        AddItem(501, 730010, 3);
        AddItem(502, 10800001, 1);
        AddItem(503, 1000005, 1);
        AddItem(504, 723001, 1);
        TestApp.Frames();
        BackPackage dlg = ShowBackPackage();

        // Exp balls (ItemCategory) come first, then increment items, then the others by type id;
        // stacks show their amount.
        ItemContainer bag = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        Assert.Equal(new uint[] { 504, 502, 501, 503 }, new[] { bag.GetItemByIndex(0).m_id, bag.GetItemByIndex(1).m_id, bag.GetItemByIndex(2).m_id, bag.GetItemByIndex(3).m_id });
        WndItemGrid[] grids = dlg.m_Group.GetComponentsInChildren<WndItemGrid>();
        Assert.Equal(6, grids.Length);
        Assert.True(grids[0].ItemSelectBg.gameObject.activeSelf);
        Assert.Equal("3", grids[2].m_txtNum.text);
        Assert.True(grids[4].ItemNoneBg.gameObject.activeSelf);
        Assert.Equal("背包：4/6", dlg.m_TxtPackageSize.text);
        Assert.Equal("名称：经验球\n\n物品说明：\n吸满经验后可喂给宠物", dlg.m_ItemInfo.m_TxtInfo.m_Text.text);

        // A full bag says so.
        AddItem(505, 1000005, 1);
        AddItem(506, 1000005, 1);
        TestApp.Frames();
        Assert.Equal("背包已满：6/6", dlg.m_TxtPackageSize.text);
    }

    [Fact]
    public void TheSelectedItemIsUsedStoredOrCombinedThroughItsRequest()
    {
        LogIn();
        AddItem(511, 1000005, 1);
        AddItem(512, 730010, 2);
        TestApp.Frames();
        BackPackage dlg = ShowBackPackage();
        WndItemGrid[] grids = dlg.m_Group.GetComponentsInChildren<WndItemGrid>();
        TestApp.TakeCalls();

        // 金疮药 (sorted first, selected; usable, as UseItem lists it) needs level 50: the tip
        // tells the hero's level and nothing is sent.
        Assert.Contains("数量：2/10", dlg.m_ItemInfo.m_TxtInfo.m_Text.text);
        TestApp.Click(dlg, "m_BtnUseItem");
        Assert.Equal("等级不足，您当前等级为35", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        Assert.Empty(Sent<CppMsgItem>(CppMsgId._CppMsg_GameServer_ITEM));

        // 小还丹 picked in the grid: using it asks the game server (action 4), and so does storing.
        grids[1].OnPointerClick(null);
        Assert.True(grids[1].ItemSelectBg.gameObject.activeSelf);
        Assert.False(grids[0].ItemSelectBg.gameObject.activeSelf);
        TestApp.Click(dlg, "m_BtnUseItem");
        CppMsgItem use = Assert.Single(Sent<CppMsgItem>(CppMsgId._CppMsg_GameServer_ITEM));
        Assert.Equal(511u, use.id);
        Assert.Equal(4u, use.usAction);
        TestApp.Click(dlg, "m_BtnStorage");
        CppMsgPackage store = Assert.Single(Sent<CppMsgPackage>(CppMsgId._CppMsg_GameServer_PACKAGE));
        Assert.Equal(511u, store.idItem);

        // A second stack of 金疮药 arrives; the refreshed bag selects a stack, which combines into
        // the other one.
        AddItem(513, 730010, 4);
        TestApp.Frames();
        TestApp.Click(dlg, "m_BtnComItem");
        CppMsgItem combine = Assert.Single(Sent<CppMsgItem>(CppMsgId._CppMsg_GameServer_ITEM));
        Assert.Equal(new uint[] { 512, 513 }, new[] { System.Math.Min(combine.id, combine.dwData), System.Math.Max(combine.id, combine.dwData) });
    }

    [Fact]
    public void TheStorageTabListsTheStorageAndTakesTheSelectedItemOut()
    {
        LogIn();
        BackPackage dlg = ShowBackPackage();
        CppMsgPackage package = new CppMsgPackage { ucAction = 0, ucType = 10, dwData = 60, usItemAmount = 1 };
        package.setItemInfo.Add(new CppMsgST_MsgPackageItemInfo { idItem = 531, idItemType = 1000005, usAmount = 1 });
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_PACKAGE, package);
        TestApp.Frames();

        TestApp.Click(dlg, "m_btnStorgePackage");
        Assert.Equal("仓库：1/60", dlg.m_TxtPackageSize.text);
        TestApp.TakeCalls();
        TestApp.Click(dlg, "m_BtnCheckOut");
        Assert.Equal(531u, Assert.Single(Sent<CppMsgPackage>(CppMsgId._CppMsg_GameServer_PACKAGE)).idItem);

        // The bag tab shows the bag again.
        TestApp.Click(dlg, "m_btnPackage");
        Assert.Equal("背包：0/6", dlg.m_TxtPackageSize.text);
    }

    [Fact]
    public void AnEquipmentsTipShowsItsAttributesAndQualityFromTheTable()
    {
        LogIn();
        AddItem(521, 111005, 1);
        // A description with a bracket before its highlight tag, and a line break.
        DataConfig.ItemType pill = Singleton<GameContents>.Instance.itemConfig.GetItemInfoByTypeId(1000005);
        string desc = pill.szDesc;
        pill.szDesc = "[初级]恢复少量生命\\n[/0xff00ff00]可叠加";
        try
        {
            AddItem(522, 1000005, 1);
            TestApp.Frames();
        }
        finally
        {
            pill.szDesc = desc;
        }
        TestApp.Frames();
        BackPackage dlg = ShowBackPackage();

        TestApp.Click(dlg, "btnTips");
        WndEquipTip tip = GuiCommonDlg.Instance.wndEquipTip;
        Assert.True(tip.gameObject.activeSelf);
        Assert.Equal("<color=#ffff00ff>神级青铜头盔</color>", tip.m_TxtName.text);
        Assert.Contains("<color=#ff0000ff>头盔</color>", tip.m_TxtInfo.text);
        Assert.Contains("<color=#ff0000ff>需要职业：战士</color>", tip.m_TxtInfo.text);
        Assert.Contains("防御：25", tip.m_TxtInfo.text);
        Assert.Contains("生命：30", tip.m_TxtInfo.text);
        Assert.Contains("一顶青铜打造的头盔", tip.m_TxtInfo.text);
        Assert.True(tip.m_Quality.TxtShangpin.gameObject.activeSelf);
        Assert.False(tip.m_Quality.TxtJipin.gameObject.activeSelf);

        // Other items get the item tip: the tag goes, the line break stays.
        dlg.m_Group.GetComponentsInChildren<WndItemGrid>()[1].OnPointerClick(null);
        TestApp.Click(dlg, "btnTips");
        Assert.True(GuiCommonDlg.Instance.wndItemTip.gameObject.activeSelf);
        Assert.EndsWith("[初级]恢复少量生命\n可叠加", GuiCommonDlg.Instance.wndItemTip.m_TxtInfo.text);

        // A helmet with addition 2 and god addition 1 (250 exp), sorted second: the addition
        // table's god level 1 and addition 2 rows add up, and the god progress runs to
        // GodAdditionExp's level 1.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, new CppMsgItemInfo { ucAction = 1, id = 523, dwType = 111005, usAmount = 1, usAmountLimit = 1, ucMagic3 = 2, nExtraAddi = 10250 });
        TestApp.Frames();
        dlg.m_Group.GetComponentsInChildren<WndItemGrid>()[1].OnPointerClick(null);
        TestApp.Click(dlg, "btnTips");
        foreach (string line in new[] { "追加：+2", "神级追加：+1", "神级经验：250/2000", "追加生命：+10", "追加防御：+8" })
        {
            Assert.Contains(line, tip.m_TxtInfo.text);
        }
        Assert.Equal("250/2000", tip.m_TxtValue.text);
    }

    /// <summary>A pet in the pet bag with its level and life, as the game server sends them.</summary>
    private static void AddPet(uint id, string name, uint level, uint star = 0, uint reborn = 0)
    {
        AddItem(id, 1071520, 0, 1, name);
        CppMsgEudemonAttrib attrib = new CppMsgEudemonAttrib();
        attrib.idUser = 1;
        attrib.idEudemon = id;
        attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = 10, dwData = level });
        attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = 6, dwData = 500 });
        attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = 0x18, dwData = star });
        attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = 20, dwData = reborn });
        attrib.dwAttributeNum = (uint)attrib.setEudemonAttrib.Count;
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_EUDEMONATTRIB, attrib);
    }

    private static List<PetItemGrid> PetGrids(GridLayoutGroup group)
    {
        List<PetItemGrid> grids = new List<PetItemGrid>();
        foreach (PetItemGrid grid in group.GetComponentsInChildren<PetItemGrid>())
        {
            if (grid.TextStar.gameObject.activeSelf)
            {
                grids.Add(grid);
            }
        }
        return grids;
    }

    [Fact]
    public void ThePetViewsListThePackageAndTheRepositoryWithTheirTips()
    {
        LogIn();
        AddPet(601, "小火龙", 45);
        AddPet(602, "水灵", 41);
        TestApp.Frames(2);
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMonsterPackage, null, AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.Frames();
        GameMonsterPackageMain dlg = TestApp.Shown<GameMonsterPackageMain>();

        Assert.Equal(2, PetGrids(dlg.backpackAndHatchingPanel.m_Group).Count);
        Assert.Equal("背包：2/5", dlg.backpackAndHatchingPanel.backpackSizeText.text);

        // A pet's update (a new name) refreshes the view; its mini tip shows the first pet.
        AddItem(601, 1071520, 0, 1, "火龙王", 3);
        TestApp.Frames();
        WndMonsterTipMini mini = dlg.backpackAndHatchingPanel.tipMini;
        Assert.Equal("火龙王", mini.m_TxtName.text);
        Assert.Equal("等级：45", mini.m_TxtLev.text);
        Assert.Equal("种族：火龙", mini.m_TxtRace.text);

        // The repository's first page is asked for, and the reply fills its list.
        TestApp.TakeCalls();
        TestApp.Click(dlg, "m_btnStorgePackage");
        CppMsgEudPackage query = Assert.Single(Sent<CppMsgEudPackage>(CppMsgId._CppMsg_GameServer_EUDPACKAGE));
        Assert.Equal(1970u, query.id);
        Assert.Equal(50u, query.ucType);
        CppMsgEudPackage reply = new CppMsgEudPackage { ucAction = 0, ucType = 50, id = 1970 };
        reply.setEudInfo.Add(new CppMsgEudInfo_ST { idItem = 701, idItemType = 1071521, ucLevel = 60, dwLife = 900, dwMaxLife = 900, usInitLife = 120, ucGod = 1, ucGodLev = 3, szName = Encoding.GetEncoding("GB2312").GetBytes("雷兽") });
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_EUDPACKAGE, reply);
        TestApp.Frames();
        GameMonsterRepository repo = dlg.repositoryPanel;
        Assert.Single(PetGrids(repo.repoGroup));
        Assert.Equal(2, PetGrids(repo.m_Group).Count);
        Assert.Equal("雷兽", repo.m_MainPet.MonsterName);

        // The stored pet's tip: its name, life, start values, god level and rank, and its quality's
        // grade.
        TestApp.Click(repo, "tipMini/btnDetail");
        WndMonsterTip tip = GuiCommonDlg.Instance.wndMonsterTip;
        Assert.Equal("雷兽", tip.m_TxtName.text);
        Assert.Equal("生命：900/900", tip.m_TxtLife.text);
        Assert.Equal("初始生命：120", tip.m_InitInfo.m_TxtInitLef.text);
        Assert.True(tip.m_GodInfo.gameObject.activeSelf);
        Assert.Equal("进化等级：3", tip.m_GodInfo.m_TxtGodLev.text);
        Assert.Equal("未获得神格", tip.m_GodInfo.m_TxtGodName.text);
        Assert.Equal("普通", tip.m_TxtQualityLev.text);

        // Taking the stored pet out asks for it; the page's refresh ends the wait.
        TestApp.TakeCalls();
        TestApp.Click(repo, "btnCheckOut");
        Assert.Equal(701u, Assert.Single(Sent<CppMsgEudPackage>(CppMsgId._CppMsg_GameServer_EUDPACKAGE)).idItem);

        // The second page's tab asks for that page.
        TestApp.Toggle(repo, "toggles/tab1", true);
        Assert.False(GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf);
        Assert.Equal(1502u, Assert.Single(Sent<CppMsgEudPackage>(CppMsgId._CppMsg_GameServer_EUDPACKAGE)).id);
    }

    private static void Tap(PetItemGrid grid)
    {
        grid.OnPointerDown(null);
        grid.OnPointerClick(null);
        grid.OnPointerUp(null);
        TestApp.Frames();
    }

    private static MonsterMergeDlg ShowMergeDlg()
    {
        TestApp.Frames(2);
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMonsterMergeDlg, null, AppMainScene.EnumSubDlg.GameMainDlg);
        TestApp.Frames();
        MonsterMergeDlg dlg = TestApp.Shown<MonsterMergeDlg>();
        TestApp.TakeCalls();
        return dlg;
    }

    [Fact]
    public void TheMergeDialogSendsTheMergeOfTheTwoPickedPets()
    {
        LogIn();
        AddPet(611, "甲", 45);
        AddPet(612, "乙", 42, 3, 1);
        MonsterMergeDlg dlg = ShowMergeDlg();
        List<PetItemGrid> grids = PetGrids(dlg.m_Group);
        Assert.Equal(2, grids.Count);

        // A long press shows a pet's tip: 乙 was reborn once of its kind's merge count.
        grids[0].OnPointerDown(null);
        TestApp.Frames(10);
        Assert.Equal("转世：1/3", GuiCommonDlg.Instance.wndMonsterTip.m_Info.m_TxtBorn.text);

        // 乙 (3 stars) sorts first. The first pet picked is the main one: its merge conditions are
        // asked for (9756).
        Tap(grids[1]);
        Assert.Equal(611u, dlg.m_MainPet.m_id);
        CppMsgMsgAction query = Assert.Single(Sent<CppMsgMsgAction>(CppMsgId._CppMsg_GameServer_ACTION));
        Assert.Equal(9756u, query.usAction);
        Assert.Equal(611u, query.idNpc);

        // With one pet picked the merge button can't be pressed.
        Assert.False(dlg.m_BtnHuanhua.interactable);

        // The game server's answer (level 40 and up) shows the main pet; the second pick, rated
        // above the main pet, is taken once confirmed.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_ACTION, new CppMsgMsgAction { usAction = 9756, idNpc = 611, unPosX = 40 });
        TestApp.Frames();
        Assert.Equal("名称：甲", dlg.m_TxtName.text);
        Tap(grids[0]);
        Assert.Equal("副宠评分高于主宠，确定要用作素材吗？", GuiCommonDlg.Instance.dlgOkCancel.txtMsg.text);
        TestApp.Click(GuiCommonDlg.Instance.dlgOkCancel, "rectBtnOk");
        Assert.Equal(612u, dlg.m_SubPet.m_id);

        TestApp.Click(dlg, "m_BtnHuanhua");
        Assert.True(GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeSelf);
        Assert.Equal("确定要将乙作为素材合成到甲身上吗？合成后乙将消失。", GuiCommonDlg.Instance.dlgOkCancel.txtMsg.text);
        TestApp.Click(GuiCommonDlg.Instance.dlgOkCancel, "rectBtnOk");
        CppMsgMsgAction merge = Assert.Single(Sent<CppMsgMsgAction>(CppMsgId._CppMsg_GameServer_ACTION));
        Assert.Equal(9742u, merge.usAction);
        Assert.Equal(611u, merge.idUser);
        Assert.Equal(612u, merge.idTarget);

        // The game server's result (9742, a gain) is told in the tip.
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_ACTION, new CppMsgMsgAction { usAction = 9742, dwData = 1 });
        TestApp.Frames();
        Assert.Equal("合成成功，主宠评分提升", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
    }

    [Fact]
    public void AMainPetBelowTheMergeLevelIsOfferedForFeeding()
    {
        LogIn();
        AddPet(621, "丙", 30);
        MonsterMergeDlg dlg = ShowMergeDlg();

        // Below level 40 it is refused as the main pet and fed instead, but the bag holds nothing
        // to feed it with and the hero has no currency.
        Tap(PetGrids(dlg.m_Group)[0]);
        Assert.Null(dlg.m_MainPet);
        Assert.Equal("没有可用的喂养道具，元宝和代币也不足", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        Assert.Empty(Sent<CppMsgMsgAction>(CppMsgId._CppMsg_GameServer_ACTION));
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
    }

    [Fact]
    public void TheBatchEvolveButtonEvolvesEachPetOfLevel20AndUp()
    {
        LogIn();
        AddPet(631, "丁", 25);
        AddPet(632, "戊", 15);
        MonsterMergeDlg dlg = ShowMergeDlg();

        TestApp.Click(dlg, "m_BtnEvoBath");
        CppMsgItem evolve = Assert.Single(Sent<CppMsgItem>(CppMsgId._CppMsg_GameServer_ITEM));
        Assert.Equal(631u, evolve.id);
        Assert.Equal(1u, evolve.dwData);
    }
}
