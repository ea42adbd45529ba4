using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AppLogic;
using AppLogic.MainScene.Passport;
using Base.Elroria;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using UnityEngine;
using Xunit;

public class PassportTests
{

    /// <summary>The common dialogs the passport and QR dialogs show.</summary>
    internal static void CommonDialogs()
    {
        TestApp.Start();
        TestApp.Prefab<GuiCommonDlg_Ok>("Prefab/GUI/CommonDlg/MsgBox_OK.prefab");
        TestApp.Prefab<GuiCommonDlg_OkCancel>("Prefab/GUI/CommonDlg/MsgBox_OK_Cancel.prefab");
        TestApp.Prefab<GuiCommonDlg_Tip>("Prefab/GUI/CommonDlg/TipBox.prefab");
        TestApp.Prefab<GuiCommonDlg_Tip>("Prefab/GUI/CommonDlg/TipBox2.prefab");
        TestApp.Prefab<GuiCommonDlg_Wait>("Prefab/GUI/CommonDlg/Waiting.prefab");
    }

    internal static CppMsgPassportInfo Passport(string name, CppMsgPassportInfo.PassportState state, bool current = false)
    {
        CppMsgPassportInfo info = new CppMsgPassportInfo();
        info.passportName = name;
        info.state = state;
        info.bIsCurrPassport = current;
        return info;
    }

    /// <summary>
    /// The native core reports the passport list; the box account is asked once for each active
    /// passport (its safety check data) and once to save the list.
    /// </summary>
    internal static void ReportPassports(string box, params CppMsgPassportInfo[] infos)
    {
        CppMsgPassportInfoList list = new CppMsgPassportInfoList();
        list.infos.AddRange(infos);
        foreach (CppMsgPassportInfo info in infos.Where(i => i.state == CppMsgPassportInfo.PassportState.NORMAL))
        {
            TestApp.InfoReply(box);
        }
        TestApp.InfoReply(box);
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, list);
        TestApp.Frames();
    }

    internal static List<CppMsgGuiEvent> GuiEvents()
    {
        return TestApp.TakeCalls().Where(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId.GuiEvent)
            .Select(c => TestApp.Deserialize<CppMsgGuiEvent>(c.Data)).ToList();
    }

    internal static void AssertEvent(CppMsgGuiEvent e, CrtlIdDef id, params string[] infos)
    {
        Assert.Equal((int)id, e.nCtrlId);
        Assert.Equal(infos, e.infos.ToArray());
    }

    private static GuiPassportListDlg ShowList()
    {
        GameObject dlg = TestApp.Prefab<GuiPassportListDlg>("Prefab/GUI/AppMainScene/Passport/PassportListDlg.prefab");
        Transform content = dlg.GetComponent<GuiPassportListDlg>().tfScrollContent;
        TestApp.Prefab<GuiPassportListItem>("Test/PassportListItem.prefab").transform.SetParent(content);
        TestApp.Prefab<GuiPassportAddItem>("Test/PassportAddItem.prefab").transform.SetParent(content);
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg);
        TestApp.Frames();
        return TestApp.Shown<GuiPassportListDlg>();
    }

    private static List<string> ShownRows(GuiPassportListDlg dlg)
    {
        return dlg.GetComponentsInChildren<GuiPassportListItem>().Where(i => i.gameObject.activeInHierarchy)
            .Select(i => i.txtPassPortName.text + (i.txtCurrtTip.gameObject.activeSelf ? "*" : "")).ToList();
    }

    [Fact]
    public void ThePassportListFollowsTheNativeCoreAndIsSavedPerBoxAccount()
    {
        CommonDialogs();
        int raised = 0;
        Action count = () => raised++;
        MessageHelper.AddListener(MessageName.PassportInfoHadReflash, count);
        try
        {
            ReportPassports("boxList", Passport("alice01", CppMsgPassportInfo.PassportState.NORMAL, true),
                Passport("bob", CppMsgPassportInfo.PassportState.UNVALID));
        }
        finally
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, count);
        }
        Assert.Equal(1, raised);
        Assert.Equal(2, PassportInfoMgr.Instance.GetBingPassportCount());
        Assert.Equal("alice01", PassportInfoMgr.Instance.GetCurrPassport().passportName);
        Assert.True(File.Exists(Path.Combine(TestApp.PersistentPath, "boxList", "PassportInfo.xml")));

        PassportInfoMgr reread = new PassportInfoMgr();
        TestApp.InfoReply("boxList");
        reread.LoadInfoFromFile();
        Assert.Equal(CppMsgPassportInfo.PassportState.UNVALID, reread.GetInfo("bob").state);
        Assert.True(reread.GetInfo("alice01").bIsCurrPassport);

        // The list dialog shows the rows, masked, the current one marked.
        GuiPassportListDlg dlg = ShowList();
        Assert.Equal(new[] { "al***01*", "b*b" }, ShownRows(dlg));
        AssertEvent(GuiEvents().Last(), CrtlIdDef.AppMain_PassportListDlg, "ReqPassportInfo");
    }
}
