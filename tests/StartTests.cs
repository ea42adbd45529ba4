/*
 * Checks the start of the shared test program: the calls it made to the native core, their order
 * and several pushed values, then that the core's AppMainSceneStart message naming LoginDlg shows
 * the login dialog under the main canvas.
 */
using System.Collections.Generic;
using AppLogic;
using AppLogic.MainScene.Login;
using CppInterface;
using CppMsg;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheAppStartsTheNativeCoreAndShowsTheDialogItAsksFor()
    {
        // Start runs only once, so StartCalls holds the first start's calls, whichever test ran
        // first.
        TestApp.Start();

        // AppStart, then the pushed infos of both managers, then AppStart2.
        List<string> order = new List<string>();
        Dictionary<string, string> pushed = new Dictionary<string, string>();
        foreach (NativeCoreStub.Call call in TestApp.StartCalls)
        {
            if (call.Name == "SendReqToCpp" && call.MsgType == (short)CppMsgId.PushInfoToCpp)
            {
                CppMsgKeyValuePair kv = TestApp.Deserialize<CppMsgKeyValuePair>(call.Data);
                // A key pushed twice keeps its last value, yet each push still adds an entry to
                // order.
                pushed[kv.strKey] = kv.strValue;
                order.Add("PushInfoToCpp");
            }
            else if (call.Name == "AppStart" || call.Name == "AppStart2")
            {
                order.Add(call.Name);
            }
        }
        Assert.Equal("AppStart", order[0]);
        Assert.Equal("AppStart2", order[order.Count - 1]);
        // Seventeen entries means fifteen pushes between the two start calls.
        Assert.Equal(17, order.Count);
        Assert.Equal(TestApp.PersistentPath, pushed["persistentDataPath"]);
        Assert.Equal("1.0.0", pushed["BinVersion"]);
        Assert.Equal(Singleton<AppManager>.Instance.appNetwork.CppNetWorkLogicIndex.ToString(), pushed["AppNetworkIndex"]);
        Assert.Equal(Singleton<GameManager>.Instance.gameNetwork.SendEncryptorIndex.ToString(), pushed["GameSendEncryptorIndex"]);
        Assert.NotEqual(pushed["AppNetworkIndex"], pushed["GameNetworkIndex"]);

        TestApp.FromCore(CppMsgId.AppMainSceneStart, TestApp.StrInfo("LoginDlg"));
        // FromCore only queues the message; this frame hands it on.
        TestApp.Frames();

        GuiAppLoginDlg2 dlg = TestApp.Shown<GuiAppLoginDlg2>();
        Assert.NotNull(dlg);
        Assert.Equal(GameObject.Find("AppMainUICanvas").transform, dlg.transform.parent);
    }
}
