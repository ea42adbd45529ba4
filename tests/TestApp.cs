using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppLogic;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using Network;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The program, started once for all tests as Player starts it, and the tests' ways to drive it.
/// </summary>
public static class TestApp
{
    private static readonly object s_Lock = new object();
    private static bool s_Started;

    /// <summary>What the program sent the native core while it started.</summary>
    public static List<NativeCoreStub.Call> StartCalls { get; private set; }

    public static string PersistentPath { get; private set; }

    /// <summary>The box server, on 127.0.0.1; BoxServer.ini points the app at it.</summary>
    public static TestServer BoxServer { get; private set; }

    public static void Start()
    {
        lock (s_Lock)
        {
            if (s_Started)
            {
                return;
            }
            s_Started = true;
            PersistentPath = Path.Combine(Path.GetTempPath(), "GameTests-" + Guid.NewGuid().ToString("N"));
            Player.Program.SetUp(Player.Program.FindRoot(), PersistentPath);
            BoxServer = new TestServer();
            File.WriteAllText(Path.Combine(PersistentPath, "BoxServer.ini"), "127.0.0.1\r\n" + BoxServer.Port + "\r\n");
            Player.Program.LoadFirstScene();
            Frames(2);
            StartCalls = TakeCalls();
        }
    }

    /// <summary>
    /// Connects the app to the box server as GUIConnectServer does, and has the native core
    /// accept the connection; the server's side is BoxServer.
    /// </summary>
    public static TestServer ConnectBoxServer()
    {
        Start();
        NetWorkLogic network = Singleton<AppManager>.Instance.appNetwork;
        if (!network.IsConnected())
        {
            AppLogic.GUIConnectServer.Instance.DoConnect();
            BoxServer.Accept();
            for (int i = 0; i < 500 && !network.IsConnected(); i++)
            {
                Frames();
                System.Threading.Thread.Sleep(2);
            }
            FromCore(CppMsgId.ConBoxServResult, StrInfo("success"));
            Frames();
        }
        return BoxServer;
    }

    /// <summary>
    /// Closes the boxes and the common dialog that another test may have left open (they take the
    /// back key first), as the scene's start does.
    /// </summary>
    public static void ClosePopups()
    {
        Start();
        GuiCommonDlg.Instance.CloseAll();
        GUIBaseWindow common = AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
        if (common != null)
        {
            common.gameObject.SetActive(false);
        }
    }

    /// <summary>Runs frames until the condition holds (at most about five seconds).</summary>
    public static bool FramesUntil(Func<bool> done)
    {
        for (int i = 0; i < 1000; i++)
        {
            if (done())
            {
                return true;
            }
            Frames();
            System.Threading.Thread.Sleep(5);
        }
        return done();
    }

    public static void Frames(int count = 1)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.RunFrame(Player.Program.FrameTime);
        }
    }

    /// <summary>Presses and releases a key of the device (the phone's back key is Escape), a frame each.</summary>
    public static void PressKey(KeyCode key)
    {
        Input.SetKey(key, true);
        Frames();
        Input.SetKey(key, false);
        Frames();
    }

    /// <summary>Every call the native core got since the last take.</summary>
    public static List<NativeCoreStub.Call> TakeCalls()
    {
        List<NativeCoreStub.Call> calls = new List<NativeCoreStub.Call>();
        for (NativeCoreStub.Call call = NativeCoreStub.TakeCall(); call != null; call = NativeCoreStub.TakeCall())
        {
            calls.Add(call);
        }
        return calls;
    }

    public static CppMsgStrInfo StrInfo(params string[] infos)
    {
        CppMsgStrInfo msg = new CppMsgStrInfo();
        msg.infos.AddRange(infos);
        return msg;
    }

    public static byte[] Serialize(object msg)
    {
        MemoryStream ms = new MemoryStream();
        new AOTDataConfig().Serialize(ms, msg);
        return ms.ToArray();
    }

    public static T Deserialize<T>(byte[] data)
    {
        return (T)new AOTDataConfig().Deserialize(new MemoryStream(data), null, typeof(T), data.Length);
    }

    /// <summary>Queues a message from the native core; the next frame hands it on.</summary>
    public static void FromCore(CppMsgId id, object msg)
    {
        NativeCoreStub.QueueToCs((short)id, Serialize(msg));
    }

    /// <summary>The next info request's reply, e.g. the box account.</summary>
    public static void InfoReply(params string[] infos)
    {
        NativeCoreStub.QueueInfoReply(Serialize(StrInfo(infos)));
    }

    /// <summary>
    /// An object of a scene (scenes are engine data and are not written): its component as the
    /// engine builds it, each serialized field a blank object of its type, made active.
    /// </summary>
    public static T SceneObject<T>() where T : Component
    {
        return UnityEngine.Object.Instantiate(PrefabText.Build(typeof(T).Name + " " + typeof(T).FullName)).GetComponent<T>();
    }

    /// <summary>Presses the view's button at path (below the view; "" the view's own), as a user does: it must be shown and enabled.</summary>
    public static void Click(Component view, string path)
    {
        Button button = (path.Length == 0 ? view.transform : view.transform.Find(path)).GetComponent<Button>();
        Xunit.Assert.True(button.gameObject.activeInHierarchy && button.interactable, path + " can't be pressed");
        button.onClick.Invoke();
    }

    /// <summary>Presses the view's button that is or holds the label, as a user who reads it does.</summary>
    public static void ClickLabel(Component view, string label)
    {
        Transform text = view.GetComponentsInChildren<Text>().Single(t => t.text == label).transform;
        Click(text.GetComponent<Button>() != null ? text : text.parent, "");
    }

    /// <summary>Sets the view's toggle at path, as a user's tap does.</summary>
    public static void Toggle(Component view, string path, bool isOn)
    {
        Toggle toggle = view.transform.Find(path).GetComponent<Toggle>();
        Xunit.Assert.True(toggle.gameObject.activeInHierarchy && toggle.interactable, path + " can't be pressed");
        toggle.isOn = isOn;
    }

    /// <summary>Types into the view's input field at path and ends the edit, as a user does.</summary>
    public static void Type(Component view, string path, string text)
    {
        InputField input = view.transform.Find(path).GetComponent<InputField>();
        input.text = text;
        input.onEndEdit.Invoke(text);
    }

    /// <summary>The shown (active) instance of a dialog, not its prefab.</summary>
    public static T Shown<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
    }
}
