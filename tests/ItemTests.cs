using System.Collections.Generic;
using System.Text;
using AppLogic;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using UnityEngine;
using Xunit;

public class ItemTests
{
    /// <summary>The hero as the game server hands it over: level 35, a bag of 6 slots.</summary>
    private static void LogIn()
    {
        TestApp.Start();
        TestApp.Prefab<GuiCommonDlg_Wait>("Prefab/GUI/CommonDlg/Waiting.prefab");
        TestApp.Prefab<GuiCommonDlg_Tip>("Prefab/GUI/CommonDlg/TipBox2.prefab");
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
        info.ucOpenUserPackageSize = 6;
        info.ucEudemonPackSize = 5;
        info.szBufss.Add(Encoding.GetEncoding("GB2312").GetBytes("我自己"));
        TestApp.FromCore(CppMsgId._CppMsg_GameServer_USERINFO, info);
        TestApp.Frames();
        TestApp.TakeCalls();
    }

    /// <summary>An item the game server adds to the bag (position 0) or the pet bag (1).</summary>
    private static void AddItem(uint id, uint type, uint amount, uint position = 0, string name = "")
    {
        CppMsgItemInfo msg = new CppMsgItemInfo();
        msg.ucAction = 1;
        msg.id = id;
        msg.dwType = type;
        msg.usAmount = amount;
        msg.usAmountLimit = 10;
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
        TestApp.Prefab<WndItemGrid>("Prefab/GUI/Package/WndItemGrid.prefab");
        TestApp.Prefab<BackPackage>("Prefab/GUI/Package/BackPackage.prefab");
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
        TestApp.Frames();
        BackPackage dlg = ShowBackPackage();

        // Increment items come first, then the others by type id; stacks show their amount.
        ItemContainer bag = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        Assert.Equal(new uint[] { 502, 501, 503 }, new[] { bag.GetItemByIndex(0).m_id, bag.GetItemByIndex(1).m_id, bag.GetItemByIndex(2).m_id });
        WndItemGrid[] grids = dlg.m_Group.GetComponentsInChildren<WndItemGrid>();
        Assert.Equal(6, grids.Length);
        Assert.True(grids[0].ItemSelectBg.gameObject.activeSelf);
        Assert.Equal("3", grids[1].m_txtNum.text);
        Assert.True(grids[3].ItemNoneBg.gameObject.activeSelf);
        Assert.Equal("背包：3/6", dlg.m_TxtPackageSize.text);
        Assert.Contains("双倍经验卡", dlg.m_ItemInfo.m_TxtInfo.m_Text.text);
    }

    [Fact]
    public void TheSelectedItemIsUsedOrStoredThroughItsRequest()
    {
        LogIn();
        AddItem(511, 1000005, 1);
        AddItem(512, 730010, 2);
        TestApp.Frames();
        BackPackage dlg = ShowBackPackage();
        WndItemGrid[] grids = dlg.m_Group.GetComponentsInChildren<WndItemGrid>();
        TestApp.TakeCalls();

        // 金疮药 (sorted first, selected) needs level 50: the tip tells the hero's level and
        // nothing is sent.
        dlg.UseItem();
        Assert.Equal("等级不足，您当前等级为35", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);
        Assert.Empty(Sent<CppMsgItem>(CppMsgId._CppMsg_GameServer_ITEM));

        // 小还丹 picked in the grid: using it asks the game server (action 4), and so does storing.
        grids[1].OnPointerClick(null);
        Assert.True(grids[1].ItemSelectBg.gameObject.activeSelf);
        Assert.False(grids[0].ItemSelectBg.gameObject.activeSelf);
        dlg.UseItem();
        CppMsgItem use = Assert.Single(Sent<CppMsgItem>(CppMsgId._CppMsg_GameServer_ITEM));
        Assert.Equal(511u, use.id);
        Assert.Equal(4u, use.usAction);
        dlg.CheckIn();
        CppMsgPackage store = Assert.Single(Sent<CppMsgPackage>(CppMsgId._CppMsg_GameServer_PACKAGE));
        Assert.Equal(511u, store.idItem);
    }

    [Fact]
    public void AnEquipmentsTipShowsItsAttributesAndQualityFromTheTable()
    {
        LogIn();
        TestApp.Prefab<WndEquipTip>("Prefab/GUI/WndTips/WndEquipTip.prefab");
        TestApp.Prefab<WndItemTip>("Prefab/GUI/WndTips/WndItemTip.prefab");
        AddItem(521, 111005, 1);
        AddItem(522, 1000005, 1);
        TestApp.Frames();
        BackPackage dlg = ShowBackPackage();

        dlg.OpenTips();
        WndEquipTip tip = GuiCommonDlg.Instance.wndEquipTip;
        Assert.True(tip.gameObject.activeSelf);
        Assert.Contains("青铜头盔", tip.m_TxtName.text);
        Assert.Contains("防御：25", tip.m_TxtInfo.text);
        Assert.Contains("生命：30", tip.m_TxtInfo.text);
        Assert.Contains("一顶青铜打造的头盔", tip.m_TxtInfo.text);
        Assert.True(tip.m_Quality.TxtShangpin.gameObject.activeSelf);
        Assert.False(tip.m_Quality.TxtJipin.gameObject.activeSelf);

        // Other items get the item tip.
        dlg.m_Group.GetComponentsInChildren<WndItemGrid>()[1].OnPointerClick(null);
        dlg.OpenTips();
        Assert.True(GuiCommonDlg.Instance.wndItemTip.gameObject.activeSelf);
    }
}
