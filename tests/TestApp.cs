using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CppInterface;
using CppMsg;
using Network;
using UnityEngine;

/// <summary>
/// The program, started once for all tests as Player starts it, and the tests' ways to drive it.
/// </summary>
public static class TestApp
{
    private static readonly object s_Lock = new object();
    private static bool s_Started;
    private static GameObject s_PrefabHolder;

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
    /// Builds a dialog's prefab as the prefab would be: the component, and a blank object of the
    /// field's type for each UI field it leaves empty (missing art is a blank placeholder); then
    /// registers it at the dialog's asset path (as ResManager asks for it).
    /// </summary>
    public static GameObject Prefab<T>(string path) where T : Component
    {
        if (s_PrefabHolder == null)
        {
            s_PrefabHolder = new GameObject("PrefabHolder");
            s_PrefabHolder.SetActive(false);
            GameObject.DontDestroyOnLoad(s_PrefabHolder);
        }
        GameObject prefab = new GameObject(Path.GetFileNameWithoutExtension(path));
        prefab.transform.SetParent(s_PrefabHolder.transform);
        Fill(prefab.AddComponent<T>(), prefab, 3);
        AssetBundle.RegisterPrefab("Assets/AB/" + path, prefab);
        return prefab;
    }

    private static void Fill(Component component, GameObject owner, int depth)
    {
        for (Type type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                if (!serialized || field.GetValue(component) != null)
                {
                    continue;
                }
                if (field.FieldType == typeof(GameObject))
                {
                    GameObject child = new GameObject(field.Name);
                    child.transform.SetParent(owner.transform);
                    field.SetValue(component, child);
                }
                else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract && depth > 0)
                {
                    GameObject child = new GameObject(field.Name);
                    child.transform.SetParent(owner.transform);
                    Component value = typeof(Transform).IsAssignableFrom(field.FieldType) ? child.transform : Add(child, field.FieldType);
                    field.SetValue(component, value);
                    if (value is MonoBehaviour)
                    {
                        Fill(value, child, depth - 1);
                    }
                }
            }
        }
    }

    private static Component Add(GameObject go, Type type)
    {
        MethodInfo add = typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(type);
        return (Component)add.Invoke(go, null);
    }

    /// <summary>The shown (active) instance of a dialog, not its prefab.</summary>
    public static T Shown<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
    }
}
