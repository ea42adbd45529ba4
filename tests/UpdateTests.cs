/*
 * Tests the app's update flow end to end against a local HTTP server: version checks, the update
 * window, the package download and the installer hand-off, resource bundle updates and failed
 * downloads, plus the debug console's command history. Each update test starts an UpdateServer,
 * stores files on it by path, then calls Restart, which points the download URL at the server and
 * rebuilds ResManager so it fetches from it. CachedVersion reads the version file in the
 * persistent folder before and after an update. Two tests end with Settle, which serves the cached
 * versions again so later tests see no pending update. PackedBundle and Md5 build the bundle bytes
 * and the hashes that the update info lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AppLogic;
using CppInterface;
using CppMsg;
using LitJson;
using MyGUI.CommonDlg;
using Network;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpdateTests
{
    /// <summary>The update server on 127.0.0.1: files by path (the query is left out), else 404.</summary>
    private class UpdateServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Url reads the port actually bound from
        /// LocalEndpoint after Start.
        /// </summary>
        private readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Keys are relative paths with no leading slash, such as
        /// "AssetBundle/Android/PackageInfo.txt"; Serve reads the dictionary while holding a lock
        /// on the dictionary itself.
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        public UpdateServer()
        {
            m_Listener.Start();
            // A background thread cannot keep the test process alive while it blocks in
            // AcceptTcpClient, and the constructor returns while the thread waits.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url
        {
            // The trailing slash lets a path be appended directly, as in Url + "game.apk".
            get { return "http://127.0.0.1:" + ((IPEndPoint)m_Listener.LocalEndpoint).Port + "/"; }
        }

        public void Put(string path, string text)
        {
            Files[path] = Encoding.UTF8.GetBytes(text);
        }

        private void Serve()
        {
            try
            {
                // One request is handled per connection: every reply carries Connection: close and
                // the client is disposed after the body is written.
                while (true)
                {
                    using (TcpClient client = m_Listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        // The request line "GET /AssetBundle/Android/x.z?t=1 HTTP/1.1" splits on
                        // spaces to "/AssetBundle/Android/x.z?t=1". The query is then cut off and
                        // the leading slash trimmed, which leaves "AssetBundle/Android/x.z".
                        string path = reader.ReadLine().Split(' ')[1].Split('?')[0].TrimStart('/');
                        // Reads and discards the header lines up to the blank line that ends them.
                        // A request body is never read.
                        while (reader.ReadLine().Length > 0)
                        {
                        }
                        byte[] body;
                        bool found;
                        lock (Files)
                        {
                            // Unescaping lets a percent-encoded request path match a key stored in
                            // plain form.
                            found = Files.TryGetValue(Uri.UnescapeDataString(path), out body);
                        }
                        // A miss leaves body null; the empty array gives the 404 a Content-Length
                        // of 0.
                        body = body ?? new byte[0];
                        string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                        stream.Write(Encoding.ASCII.GetBytes(head));
                        stream.Write(body);
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        /// <summary>
        /// Stopping the listener makes the pending AcceptTcpClient throw, and Serve's catch then
        /// ends the thread.
        /// </summary>
        public void Dispose()
        {
            m_Listener.Stop();
        }
    }

    /// <summary>
    /// The server copy of the "bin\tres" version file. The cache keeps the same file without the
    /// "Android/" folder.
    /// </summary>
    private const string VersionPath = "VersionConfig/Android/VersionInfo.txt";
    private const string BundlePath = "AssetBundle/Android/";

    /// <summary>
    /// Starts the test app first so that PersistentPath is set before the path is combined.
    /// </summary>
    private static string CachePath(string path)
    {
        TestApp.Start();
        return Path.Combine(TestApp.PersistentPath, path);
    }

    /// <summary>The cached "bin\tres" versions, as ResManager left them.</summary>
    private static string[] CachedVersion()
    {
        // With "Android/" removed this reads VersionConfig/VersionInfo.txt from the persistent
        // folder. Element 0 is the bin version and element 1 the res version.
        return File.ReadAllText(CachePath(VersionPath.Replace("Android/", ""))).Split('\t');
    }

    /// <summary>
    /// Points the download URL setting at the server and starts the app's ResManager afresh, as
    /// the start does; it checks the versions and downloads what changed.
    /// </summary>
    private static ResManager Restart(UpdateServer server)
    {
        TestApp.Start();
        // The registered config's downloadUrls.Android is the server URL, so the restarted manager
        // downloads from this server.
        Resources.Register("Debug_ABConfig", new TextAsset("{\"downloadUrls\": {\"Android\": \"" + server.Url + "\"}}"));
        // The old manager's object is destroyed and a frame runs before Init, so the new manager
        // goes through the whole check and download again.
        UnityEngine.Object.Destroy(ResManager.Instance.gameObject);
        TestApp.Frames();
        ResManager.Init();
        // Fails the test if FramesUntil returns false before the update steps reach Finish; two
        // extra frames then let the manager settle.
        Assert.True(TestApp.FramesUntil(() => ResManager.Instance.CurUpdateStep == ResManager.UpdateStep.Finish));
        TestApp.Frames(2);
        return ResManager.Instance;
    }

    /// <summary>
    /// The server back at the cached version and checked again, so that no other test sees an
    /// update: the check ends in the "no update" message.
    /// </summary>
    private static void Settle(UpdateServer server, string[] cached)
    {
        // With the cached versions served, the check finds nothing newer.
        server.Put(VersionPath, cached[0] + "\t" + cached[1]);
        Restart(server);
        PackageManager.Instance.CheckVersion();
        // The "no update" outcome appears in dlgOk, which is clicked away so that the next test
        // starts without it.
        Assert.True(TestApp.FramesUntil(() => GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy));
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        Assert.False(PackageManager.Instance.IsAppVersionNeedUpdate());
    }

    /// <summary>A bundle in the engine stand-in's form, packed as pack.py packs it (.z, lzma alone).</summary>
    private static byte[] PackedBundle(string assetPath, string text)
    {
        MemoryStream zip = new MemoryStream();
        // leaveOpen is true so the MemoryStream can still be read after disposing the archive,
        // which writes the zip's central directory.
        using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        {
            using (Stream entry = archive.CreateEntry(assetPath).Open())
            {
                entry.Write(Encoding.UTF8.GetBytes(text));
            }
        }
        byte[] data = zip.ToArray();
        MemoryStream body = new MemoryStream();
        LzmaStream encoder = new LzmaStream(new LzmaEncoderProperties(), false, body);
        encoder.Write(data, 0, data.Length);
        // Closing the encoder flushes its last compressed bytes into body before body is read.
        encoder.Close();
        // The layout is the encoder properties, then the uncompressed zip length as an 8-byte long
        // in BitConverter's byte order, then the LZMA data.
        return encoder.Properties.Concat(BitConverter.GetBytes((long)data.Length)).Concat(body.ToArray()).ToArray();
    }

    private static string Md5(byte[] data)
    {
        // Produces lower-case hex, two characters per byte, so 32 characters for MD5, in the same
        // form as the hashes in the update info.
        return string.Concat(MD5.HashData(data).Select(b => b.ToString("x2")));
    }

    [Fact]
    public void ANewerAppVersionShowsTheUpdateWindowAndThePackageDownloadsToItsEnd()
    {
        using (UpdateServer server = new UpdateServer())
        {
            string[] cached = CachedVersion();
            // Only the bin version changes, to 9.9.9, and the res version stays as cached, so the
            // check takes the app update path alone.
            server.Put(VersionPath, "9.9.9\t" + cached[1]);
            PutPackageInfo(server, 0);
            server.Put("pack.txt", "新版本：修复若干问题");
            // The seed 1 gives the same 5000 bytes on every run, and the downloaded file is
            // compared against them.
            byte[] apk = new byte[5000];
            new System.Random(1).NextBytes(apk);
            server.Files["game.apk"] = apk;

            ResManager res = Restart(server);
            Assert.True(res.IsAppVersionNeedUpdate());

            // The main scene's start offers the update; the settings' update button checks again
            // and shows the update window with its notes.
            AppMainScene.Reflash();
            AutoUpdateWnd wnd = GuiCommonDlg.Instance.dlgAudoUpdate;
            // Waits until the window is shown and its notes text has been filled from pack.txt.
            Assert.True(TestApp.FramesUntil(() => wnd.gameObject.activeInHierarchy && wnd.TxtDocument.text.Length > 0));
            TestApp.Click(wnd, "btnClose");
            Assert.False(wnd.gameObject.activeInHierarchy);
            PackageManager.Instance.CheckVersion();
            Assert.True(TestApp.FramesUntil(() => wnd.gameObject.activeInHierarchy && wnd.TxtDocument.text.Length > 0));
            Assert.Equal("新版本：修复若干问题", wnd.TxtDocument.text);
            Assert.Equal("9.9.9", PackageManager.Instance.m_BinVersionNumberRemote);
            Assert.True(PackageManager.Instance.IsAppVersionNeedUpdate());
            // The package address comes from the PackageDown line that PutPackageInfo wrote.
            Assert.Equal(server.Url + "game.apk", PackageManager.Instance.m_strPackageDownUrl);

            // On a mobile network the update button asks first; going on hands the package's
            // address to the installer and quits.
            TestApp.TakeCalls();
            // Carrier data is set only for the click that should prompt, then restored before the
            // prompt is confirmed.
            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
            TestApp.Click(wnd, "btnUpdate");
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Assert.False(wnd.gameObject.activeInHierarchy);
            Assert.Equal("当前为移动网络，下载更新将消耗流量，是否继续？", GuiCommonDlg.Instance.dlgOkCancel.txtMsg.text);
            TestApp.Click(GuiCommonDlg.Instance.dlgOkCancel, "rectBtnOk");
            // The call's data is a zero-padded byte buffer, so trailing NUL characters are trimmed
            // before it is compared with the URL.
            Assert.Contains(TestApp.TakeCalls(), c => c.Name == "_installApk" && Encoding.UTF8.GetString(c.Data).TrimEnd('\0') == server.Url + "game.apk");
            Assert.True(Application.isQuitRequested);
            // Reset so that later steps and tests don't see a pending quit.
            Application.isQuitRequested = false;

            // The package downloads into the persistent folder; at its end the installer gets it.
            string file = CachePath("game.apk");
            // Deleted first so that the bytes compared below can only come from this download.
            File.Delete(file);
            TestApp.TakeCalls();
            AutoUpdateProcessWnd process = GuiCommonDlg.Instance.dlgAutoUpdateProcess;
            process.StartDownPackage(file);
            // The slider reaching 1 marks the end of the download; one more frame lets the window
            // close and the install call go out.
            Assert.True(TestApp.FramesUntil(() => process.m_nSlider.value == 1f));
            TestApp.Frames();
            Assert.False(process.gameObject.activeInHierarchy);
            Assert.Equal(apk, File.ReadAllBytes(file));
            Assert.Contains(TestApp.TakeCalls(), c => c.Name == "_installApk" && Encoding.UTF8.GetString(c.Data).TrimEnd('\0') == file);

            Settle(server, cached);
        }
    }

    /// <summary>
    /// force is written as the ForceUpdate value; the tests pass 1 for a forced update and 0 for an
    /// optional one.
    /// </summary>
    private static void PutPackageInfo(UpdateServer server, int force)
    {
        server.Put(BundlePath + "PackageInfo.txt", "ForceUpdate=" + force + "\nShowResDocument=0\nPackDocument=" + server.Url + "pack.txt\nResDocument=" + server.Url + "res.txt\nPackageDown=" + server.Url + "game.apk\n");
    }

    [Fact]
    public void AnAppUpdateCanBeIgnoredUntilANewerOneUnlessItIsForced()
    {
        using (UpdateServer server = new UpdateServer())
        {
            string[] cached = CachedVersion();
            server.Put(VersionPath, "9.9.9\t" + cached[1]);
            server.Put("pack.txt", "必须更新");
            PutPackageInfo(server, 1);
            Restart(server);
            PackageManager.Instance.CheckVersion();
            AutoUpdateWnd wnd = GuiCommonDlg.Instance.dlgAudoUpdate;
            Assert.True(TestApp.FramesUntil(() => wnd.gameObject.activeInHierarchy && wnd.TxtDocument.text.Length > 0));
            Assert.True(PackageManager.Instance.m_bForceUpdate);

            // A forced update stays on screen and tells why.
            TestApp.Click(wnd, "btnIgnore");
            TestApp.Click(wnd, "btnClose");
            Assert.True(wnd.gameObject.activeInHierarchy);
            Assert.Equal("此版本必须更新后才能使用", GuiCommonDlg.Instance.dlgTip2.txtMsg.text);

            // Not forced: ignoring closes it, and the version is no longer offered at the start.
            wnd.Close();
            PutPackageInfo(server, 0);
            PackageManager.Instance.CheckVersion();
            Assert.True(TestApp.FramesUntil(() => wnd.gameObject.activeInHierarchy && wnd.TxtDocument.text.Length > 0));
            Assert.False(PackageManager.Instance.m_bForceUpdate);
            TestApp.Click(wnd, "btnIgnore");
            Assert.False(wnd.gameObject.activeInHierarchy);
            // Ignoring writes the ignored bin version into BinIgnore.txt in the persistent folder.
            Assert.Equal("9.9.9", File.ReadAllText(CachePath("BinIgnore.txt")).Trim());
            // Passing true takes the ignored version into account and passing false does not, so
            // the same 9.9.9 gives false here and true below.
            Assert.False(PackageManager.Instance.IsAppVersionNeedUpdate(true));
            Assert.True(PackageManager.Instance.IsAppVersionNeedUpdate(false));
            AppMainScene.Reflash();
            // Five frames give the start a chance to show the window; it must stay hidden for the
            // ignored version.
            TestApp.Frames(5);
            Assert.False(wnd.gameObject.activeInHierarchy);

            // A newer version is offered again.
            server.Put(VersionPath, "9.9.10\t" + cached[1]);
            Restart(server);
            AppMainScene.Reflash();
            Assert.True(TestApp.FramesUntil(() => wnd.gameObject.activeInHierarchy));
            wnd.Close();

            Settle(server, cached);
        }
    }

    [Fact]
    public void NewerResourcesDownloadOnlyTheChangedBundleWhichThenLoads()
    {
        using (UpdateServer server = new UpdateServer())
        {
            string[] cached = CachedVersion();
            // The next res version as an integer, so a cached "12" gives 13.
            int newRes = int.Parse(cached[1]) + 1;
            // Starts from the cached update info so that every other bundle keeps its hash and
            // size and only the changed bundle is downloaded.
            VersionUpdateInfo info = JsonMapper.ToObject<VersionUpdateInfo>(File.ReadAllText(CachePath(BundlePath.Replace("Android/", "") + "UpdateInfo.txt")));
            byte[] packed = PackedBundle("Assets/AB/Update/Notes.txt", "更新说明 " + newRes);
            BundleUpdateInfo changed = new BundleUpdateInfo();
            changed.bundleName = "ab/update/notes.txt.assetbundle";
            changed.hash = Md5(packed);
            changed.size = packed.Length;
            // RemoveAll followed by Add leaves exactly one entry for this bundle name.
            info.bundleUpdateInfo.RemoveAll(b => b.bundleName == changed.bundleName);
            info.bundleUpdateInfo.Add(changed);
            info.binVesion = cached[0];
            info.resVersion = newRes.ToString();
            server.Put(VersionPath, cached[0] + "\t" + newRes);
            server.Put(BundlePath + "UpdateInfo.txt", JsonMapper.ToJson(info));
            // The bundle is served under its name plus ".z", and the hash and size above are those
            // of these packed bytes.
            server.Files[BundlePath + changed.bundleName + ".z"] = packed;
            // The "Android" manifest bundle is served from the cache's own copy, so the manifest
            // is the same one the app already has.
            server.Files[BundlePath + "Android"] = File.ReadAllBytes(CachePath("AssetBundle/Android"));

            ResManager res = Restart(server);
            Assert.Equal(ResManager.UpdateResult.Success, res.CurUpdateResult);
            Assert.False(res.IsAppVersionNeedUpdate());
            // Everything counted in totalSize was downloaded, and totalSize equals the single
            // packed bundle's length, so no other bundle was fetched.
            Assert.Equal(res.totalSize, res.totalSizeUpdated);
            Assert.Equal(packed.Length, res.totalSize);
            Assert.Equal(cached[0] + "\t" + newRes, string.Join("\t", CachedVersion()));
            // Loading the asset by its path shows that the downloaded bundle was unpacked and is
            // the one now in use.
            Assert.Equal("更新说明 " + newRes, ResManager.LoadAsset<TextAsset>("Update/Notes.txt").text);
        }
    }

    [Fact]
    public void TheSameVersionUpdatesNothing()
    {
        using (UpdateServer server = new UpdateServer())
        {
            string[] cached = CachedVersion();
            server.Put(VersionPath, cached[0] + "\t" + cached[1]);
            ResManager res = Restart(server);
            Assert.Equal(ResManager.UpdateResult.Success, res.CurUpdateResult);
            Assert.False(res.IsAppVersionNeedUpdate());
            // A totalSize of 0 means nothing was queued for download.
            Assert.Equal(0, res.totalSize);

            PackageManager.Instance.CheckVersion();
            Assert.True(TestApp.FramesUntil(() => GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy));
            Assert.Equal("暂无可用的更新", GuiCommonDlg.Instance.dlgOk.txtMsg.text);
            Assert.False(PackageManager.Instance.IsAppVersionNeedUpdate());
            // The update window may never have been created, so either null or hidden passes.
            Assert.True(GuiCommonDlg.Instance.dlgAudoUpdate == null || !GuiCommonDlg.Instance.dlgAudoUpdate.gameObject.activeInHierarchy);
            TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        }
    }

    [Fact]
    public void FailedDownloadsTakeTheirErrorPaths()
    {
        using (UpdateServer server = new UpdateServer())
        {
            // No version file: the start goes on with the cached resources.
            string[] cached = CachedVersion();
            // The server holds no files yet, so the version request gets a 404.
            ResManager res = Restart(server);
            Assert.Equal(ResManager.UpdateResult.Success, res.CurUpdateResult);
            Assert.False(res.IsAppVersionNeedUpdate());
            PackageManager.Instance.CheckVersion();
            Assert.True(TestApp.FramesUntil(() => GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy));
            TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");

            // The package download answered 404: the status says so and nothing is installed.
            PackageManager.Instance.m_strPackageDownUrl = server.Url + "none.apk";
            TestApp.TakeCalls();
            AutoUpdateProcessWnd process = GuiCommonDlg.Instance.dlgAutoUpdateProcess;
            process.StartDownPackage(CachePath("none.apk"));
            // Status stays Success until the download fails; the 404 must end in ProtocolError.
            Assert.True(TestApp.FramesUntil(() => PackageManager.Instance.Status != WebExceptionStatus.Success));
            Assert.Equal(WebExceptionStatus.ProtocolError, PackageManager.Instance.Status);
            TestApp.Frames(2);
            Assert.NotEqual(1f, process.m_nSlider.value);
            Assert.DoesNotContain(TestApp.TakeCalls(), c => c.Name == "_installApk");
            // Hides the progress window so that the next part starts without it.
            process.gameObject.SetActive(false);

            // A changed bundle that can't be fetched: the update fails and the cache keeps its version.
            int newRes = int.Parse(cached[1]) + 1;
            // A fresh update info that lists only the missing bundle, whose ".z" file is not
            // served yet.
            VersionUpdateInfo info = new VersionUpdateInfo();
            info.binVesion = cached[0];
            info.resVersion = newRes.ToString();
            BundleUpdateInfo missing = new BundleUpdateInfo();
            missing.bundleName = "ab/update/missing.txt.assetbundle";
            missing.hash = "0";
            missing.size = 10;
            info.bundleUpdateInfo.Add(missing);
            server.Put(VersionPath, cached[0] + "\t" + newRes);
            server.Put(BundlePath + "UpdateInfo.txt", JsonMapper.ToJson(info));
            res = Restart(server);
            Assert.Equal(ResManager.UpdateResult.DownloadFail, res.CurUpdateResult);
            // The failed update leaves the cached version file unchanged, with the old res
            // version.
            Assert.Equal(cached, CachedVersion());
            Assert.False(File.Exists(CachePath("AssetBundle/" + missing.bundleName)));

            // A bundle whose bytes differ from its hash, as after a broken transfer, fails the same way.
            server.Files[BundlePath + missing.bundleName + ".z"] = PackedBundle("Assets/AB/Update/Missing.txt", "x");
            server.Files[BundlePath + "Android"] = File.ReadAllBytes(CachePath("AssetBundle/Android"));
            res = Restart(server);
            Assert.Equal(ResManager.UpdateResult.DownloadFail, res.CurUpdateResult);
            Assert.Equal(cached, CachedVersion());

            // Without its manifest the app can't load assets: start it again at the cached version.
            server.Put(VersionPath, cached[0] + "\t" + cached[1]);
            Assert.Equal(ResManager.UpdateResult.Success, Restart(server).CurUpdateResult);

        }
    }

    /// <summary>
    /// Find takes a child name or slash path under owner. When nothing matches, Find returns null
    /// and the GetComponent call throws a NullReferenceException.
    /// </summary>
    private static T Part<T>(Component owner, string name) where T : Component
    {
        return owner.transform.Find(name).GetComponent<T>();
    }

    [Fact]
    public void TheConsoleRunsCommandsFromItsHistoryAndLogsThem()
    {
        string xml = CachePath("pmcommand.xml");
        // Two commands are saved in order, each as a name followed by its params. The console
        // shows each joined by spaces, as in "additem 1001 5".
        File.WriteAllText(xml, "<pmcmds><command name=\"additem\"><param>1001</param><param>5</param></command><command name=\"gm\"><param>level</param></command></pmcmds>");
        // The log list is static, so it is cleared to make the log text start empty.
        WndConsole.s_listLog.Clear();
        // Commands go out as the hero's chat lines; the hero's user info gives its name.
        HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
        string heroName = hero.HeroName;
        // A fixed name for the chat line; the original is restored at the end.
        hero.HeroName = "英雄";
        WndConsole console = GuiCommonDlg.Instance.wndConsole;
        console.gameObject.SetActive(true);
        // One frame lets the console load the saved commands before the buttons are used.
        TestApp.Frames();
        Text log = Part<Text>(console, "m_txtLog");
        InputField input = Part<InputField>(console, "m_inputFieldCommand");

        // The saved commands come back newest first; the oldest stays at the start.
        TestApp.Click(console, "btnPre");
        Assert.Equal("gm level", input.text);
        TestApp.Click(console, "btnPre");
        Assert.Equal("additem 1001 5", input.text);
        // A third btnPre at the oldest command leaves it in place.
        TestApp.Click(console, "btnPre");
        Assert.Equal("additem 1001 5", input.text);
        TestApp.Click(console, "btnNext");
        Assert.Equal("gm level", input.text);

        // Running one sends it as a chat line and logs it; it moves to the end of the history.
        TestApp.Click(console, "btnPre");
        TestApp.TakeCalls();
        TestApp.Click(console, "btnSend");
        // Single fails the test unless exactly one TALK request went to the native side.
        NativeCoreStub.Call call = TestApp.TakeCalls().Single(c => c.Name == "SendReqToCpp" && c.MsgType == (short)CppMsgId._CppMsg_GameServer_TALK);
        CppMsgTalk talk = TestApp.Deserialize<CppMsgTalk>(call.Data);
        // The command text travels in szBufs[3] of the talk message.
        Assert.Equal("additem 1001 5", StringEncodingConvert.GetUniStr(talk.szBufs[3]));
        Assert.Equal("", input.text);
        Assert.Equal("additem 1001 5\n", log.text);

        // New lines are shown above the older ones; the history keeps the last five commands.
        for (int i = 1; i <= 5; i++)
        {
            TestApp.Type(console, "m_inputFieldCommand", "cmd" + i);
            TestApp.Click(console, "btnSend");
        }
        Assert.StartsWith("cmd5\ncmd4\n", log.text);
        Assert.EndsWith("cmd1\nadditem 1001 5\n", log.text);
        // A fresh copy of the console reads the history again, which shows that the history was
        // saved.
        WndConsole reloaded = UnityEngine.Object.Instantiate(console.gameObject).GetComponent<WndConsole>();
        TestApp.Frames();
        InputField reloadedInput = Part<InputField>(reloaded, "m_inputFieldCommand");
        List<string> history = new List<string>();
        for (int i = 0; i < 6; i++)
        {
            TestApp.Click(reloaded, "btnPre");
            history.Add(reloadedInput.text);
        }
        // The five newest commands come back in order, the sixth press stays at the oldest, and
        // "additem 1001 5" has dropped out of the five kept.
        Assert.Equal(new[] { "cmd5", "cmd4", "cmd3", "cmd2", "cmd1", "cmd1" }, history);
        UnityEngine.Object.Destroy(reloaded.gameObject);

        // The log is cleared on request; an empty command does nothing.
        TestApp.Click(console, "btnClean");
        Assert.Equal("", log.text);
        TestApp.TakeCalls();
        // The input is still empty after the last send, so this press must make no native call.
        TestApp.Click(console, "btnSend");
        Assert.Empty(TestApp.TakeCalls());
        TestApp.Click(console, "btnClose");
        Assert.False(console.gameObject.activeSelf);
        // Restores the hero's name so that other tests see it unchanged.
        hero.HeroName = heroName;
    }
}
