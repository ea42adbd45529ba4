/*
 * Runs the app under xUnit and checks, end to end, what a user or the native core would see, from
 * configuration text and saved files to dialogs, navigation and key handling. Each test first
 * calls TestApp.Start, except the back-key test, which calls TestApp.ClosePopups. Tests then act
 * only through TestApp helpers such as Click, Type, PressKey, Frames and FromCore, and read
 * results from singletons, dialog fields and files under TestApp.PersistentPath. Within a test,
 * static state such as the shown dialog carries from one step to the next, so the order of steps
 * matters.
 */
using System.Collections.Generic;
using System.IO;
using AppLogic;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using CppMsg;
using MyGUI.CommonDlg;
using Xunit;
using Dlg = AppLogic.AppMainScene.EnumSubDlg;

public class AppBaseTests
{
    [Fact]
    public void ConfigTablesComeFromThePackage()
    {
        TestApp.Start();
        GameContents contents = Singleton<GameContents>.Instance;

        Assert.Equal("连接服务器失败，请稍后重试", contents.strDefConfig.GetStrById(10010));
        Assert.Equal(600, contents.commonConfig.GetNValue("GameLockOperInterval"));
        // A key the common config lacks reads as 0 rather than throwing.
        Assert.Equal(0, contents.commonConfig.GetNValue("NoSuchKey"));
    }

    /// <summary>
    /// Only the name and state are set; every other field keeps its default.
    /// </summary>
    private static CppMsgPassportInfo Passport(string name, CppMsgPassportInfo.PassportState state)
    {
        CppMsgPassportInfo info = new CppMsgPassportInfo();
        info.passportName = name;
        info.state = state;
        return info;
    }

    [Fact]
    public void PassportsAreKeptPerBoxAccountInTheirXmlFile()
    {
        TestApp.Start();
        PassportInfoMgr mgr = PassportInfoMgr.Instance;
        CppMsgPassportInfoList list = new CppMsgPassportInfoList();
        // Names with markup characters, and one whose packet has an odd length.
        list.infos.Add(Passport("a<b>&\"c\"", CppMsgPassportInfo.PassportState.UNVALID));
        list.infos.Add(Passport("passport2", CppMsgPassportInfo.PassportState.UNVALID));

        // Infos set while the box account is boxA are saved under that account, so reloading as
        // boxB finds no first entry.
        TestApp.InfoReply("boxA");
        mgr.SetInfos(list);
        TestApp.InfoReply("boxB");
        mgr.LoadInfoFromFile();
        Assert.Null(mgr.GetInfo(0));

        TestApp.InfoReply("boxA");
        // Reloading as boxA must give back both names unchanged and in their order, so writing and
        // reading the XML must keep quotes, angle brackets and ampersands intact.
        mgr.LoadInfoFromFile();
        Assert.Equal("a<b>&\"c\"", mgr.GetInfo(0).passportName);
        Assert.Equal("passport2", mgr.GetInfo(1).passportName);

        // A damaged file gives no passports rather than an error.
        Directory.CreateDirectory(Path.Combine(TestApp.PersistentPath, "boxC"));
        // The file stops inside an element named with a digit, so it is not well-formed XML;
        // loading it as boxC must end with no entries.
        File.WriteAllText(Path.Combine(TestApp.PersistentPath, "boxC", "PassportInfo.xml"), "<PassportInfo><Count>1</Count><0><Size>4");
        TestApp.InfoReply("boxC");
        mgr.LoadInfoFromFile();
        Assert.Null(mgr.GetInfo(0));
    }

    [Fact]
    public void ACommonDialogCallsBackWithTheButtonPressed()
    {
        TestApp.Start();
        List<GuiCommonDlg.EnumCommonDlgResult> results = new List<GuiCommonDlg.EnumCommonDlgResult>();

        GuiCommonDlg_Ok dlg = GuiCommonDlg.Instance.dlgOk;
        // The callback only records each result, so the assertion after the click can check that
        // it ran exactly once.
        dlg.ShowMsg("注意", r => results.Add(r));
        Assert.True(dlg.gameObject.activeInHierarchy);
        Assert.Equal("注意", dlg.txtMsg.text);
        Assert.Equal("确定", dlg.txtOkBtn.text);

        // Pressing OK must report Ok once and hide the dialog.
        TestApp.Click(dlg, "rectBtnOk");
        Assert.Equal(new[] { GuiCommonDlg.EnumCommonDlgResult.Ok }, results);
        Assert.False(dlg.gameObject.activeInHierarchy);
    }

    [Fact]
    public void ThreeFingersOpenTheBoxServerDialogWhoseOkSavesOnlyAValidAddress()
    {
        TestApp.Start();
        string ini = Path.Combine(TestApp.PersistentPath, "BoxServer.ini");
        // The file is read before any input so the test can show that a rejected address leaves it
        // unchanged.
        string saved = File.ReadAllText(ini);
        // The first finger lifts while three are down.
        UnityEngine.Input.SetTouches(UnityEngine.TouchPhase.Ended, UnityEngine.TouchPhase.Began, UnityEngine.TouchPhase.Began);
        TestApp.Frames();
        // Called with no phases, it clears the touches so later frames do not see the gesture
        // again.
        UnityEngine.Input.SetTouches();
        GuiCommonDlg_OkCancel_ChangeServer dlg = GuiCommonDlg.Instance.dlgChangeServer;
        Assert.True(dlg.gameObject.activeInHierarchy);
        Assert.Equal("127.0.0.1", dlg.inputIp.text);

        // A port with a letter in it is rejected: the dialog stays open, the tip shows its message
        // and the ini file keeps its old text.
        TestApp.Type(dlg, "inputPort", "80a");
        TestApp.Click(dlg, "rectBtnOk");
        Assert.True(dlg.gameObject.activeInHierarchy);
        Assert.Equal("请输入正确格式的IP地址和端口", GuiCommonDlg.Instance.dlgTip.txtMsg.text);
        Assert.Equal(saved, File.ReadAllText(ini));
        TestApp.Type(dlg, "inputPort", TestApp.BoxServer.Port.ToString());
        TestApp.Click(dlg, "rectBtnOk");
        Assert.False(dlg.gameObject.activeInHierarchy);
        Assert.Equal("127.0.0.1\r\n" + TestApp.BoxServer.Port + "\r\nTrue\n", File.ReadAllText(ini));
    }

    private static void PressBottom(Dlg dlg, string button)
    {
        // The button is found by the path Btns/<name> under the GuiMainBottomPanel inside the
        // given dialog.
        TestApp.Click(AppMainScene.GetDlg(dlg).GetComponentInChildren<GuiMainBottomPanel>(), "Btns/" + button);
    }

    [Fact]
    public void TheBottomBarSwitchesScreensAndMyGameReopensTheLastGamePanel()
    {
        TestApp.Start();
        AppMainScene.ShowDlg(Dlg.AppMainDlg);
        PressBottom(Dlg.AppMainDlg, "btnSecretTool");
        Assert.Equal(Dlg.SecretToolMainDlg, AppMainScene.CurrShowDlg);
        // Showing this game panel is what the My Game button later reopens, after two other
        // screens have been shown.
        AppMainScene.ShowDlg(Dlg.GameChooseServerVersion, null, Dlg.GameMainDlg);
        AppMainScene.ShowDlg(Dlg.SecretToolMainDlg);
        PressBottom(Dlg.SecretToolMainDlg, "btnInfo");
        Assert.Equal(Dlg.InfoDlg, AppMainScene.CurrShowDlg);
        PressBottom(Dlg.InfoDlg, "btnMyGame");
        Assert.Equal(Dlg.GameChooseServerVersion, AppMainScene.CurrShowDlg);
        GuiMainBottomPanel.myGameLastShowPanel = Dlg.GameMainDlg;
        AppMainScene.ShowDlg(Dlg.InfoDlg);
        PressBottom(Dlg.InfoDlg, "btnMain");
        Assert.Equal(Dlg.AppMainDlg, AppMainScene.CurrShowDlg);
    }

    [Fact]
    public void TheBackKeyPressedTwiceOnTheMainDialogQuits()
    {
        TestApp.ClosePopups();
        AppMainScene.ShowDlg(Dlg.AppMainDlg);
        try
        {
            TestApp.PressKey(UnityEngine.KeyCode.Escape);
            Assert.True(GuiCommonDlg.Instance.dlgTip.gameObject.activeInHierarchy);
            Assert.Equal("再按一次返回键退出程序", GuiCommonDlg.Instance.dlgTip.txtMsg.text);
            Assert.False(UnityEngine.Application.isQuitRequested);
            TestApp.PressKey(UnityEngine.KeyCode.Escape);
            Assert.True(UnityEngine.Application.isQuitRequested);
            Assert.Equal(Dlg.AppMainDlg, AppMainScene.CurrShowDlg);
        }
        finally
        {
            // The quit flag and the tip are reset in finally so that a failed assertion does not
            // leave them set for later code.
            UnityEngine.Application.isQuitRequested = false;
            GuiCommonDlg.Instance.dlgTip.Close();
        }
    }

}

public class PlayerPrefsTests
{
    [Fact]
    public void TheNativeCoreKeepsItsValuesInPlayerPrefsAndReadsThemBack()
    {
        TestApp.Start();
        CppMsgKeyBytesPair save = new CppMsgKeyBytesPair();
        save.strKey = "LastBox";
        // The value travels as UTF-16 bytes (Encoding.Unicode), and the reply is decoded with the
        // same encoding.
        save.bytesValue = System.Text.Encoding.Unicode.GetBytes("盒子账号");
        TestApp.FromCore(CppInterface.CppMsgId.SaveInfoToPlayerPrefs, save);
        TestApp.FromCore(CppInterface.CppMsgId.GetInfoFromPlayerPrefs, TestApp.StrInfo("LastBox"));
        // The list from this call is discarded, so the reply below is looked for only among the
        // calls taken after Frames.
        TestApp.TakeCalls();
        TestApp.Frames();

        Assert.Equal("盒子账号", UnityEngine.PlayerPrefs.GetString("LastBox"));
        // The stored value must also reach PlayerPrefs.txt in the persistent path, in an entry
        // that starts with the key and a tab.
        Assert.Contains("LastBox\t", File.ReadAllText(Path.Combine(TestApp.PersistentPath, "PlayerPrefs.txt")));
        // The read request is answered with a PushInfoToCpp2 call whose data holds the key and its
        // bytes.
        NativeCoreStub.Call reply = TestApp.TakeCalls().Find(c => c.MsgType == (short)CppInterface.CppMsgId.PushInfoToCpp2);
        CppMsgKeyBytesPair read = TestApp.Deserialize<CppMsgKeyBytesPair>(reply.Data);
        Assert.Equal("LastBox", read.strKey);
        Assert.Equal("盒子账号", System.Text.Encoding.Unicode.GetString(read.bytesValue));
    }
}
