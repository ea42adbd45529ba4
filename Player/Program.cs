using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using AppLogic;
using GameLogic;
using MyGUI.CommonDlg;
using UnityEngine;
using ZXing;

namespace Player
{
    /// <summary>
    /// Does the Unity player's part: sets the folders, registers what Unity has built in (the GB2312
    /// encoding, the Resources folder) and the camera's QR decoder, loads the first scene and runs
    /// frames. Usage: Player [frame count]; it ends when the app quits or after that many frames.
    /// </summary>
    public static class Program
    {
        public const float FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            int frames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
            string persistent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
            SetUp(FindRoot(), persistent);
            // The box server's address is a setting (debug builds read BoxServer.ini): this machine.
            string boxServerIni = Path.Combine(persistent, "BoxServer.ini");
            if (!File.Exists(boxServerIni))
            {
                File.WriteAllText(boxServerIni, "127.0.0.1\r\n8800\r\n");
            }
            LoadFirstScene();
            for (int i = 0; i < frames && !Application.isQuitRequested; i++)
            {
                EngineLoop.RunFrame(FrameTime);
                for (NativeCoreStub.Call call = NativeCoreStub.TakeCall(); call != null; call = NativeCoreStub.TakeCall())
                {
                    Console.WriteLine("[native core] {0} {1} ({2} bytes)", call.Name, call.MsgType, call.Data.Length);
                }
                Thread.Sleep((int)(FrameTime * 1000));
            }
            EngineLoop.Reset();
            return 0;
        }

        /// <summary>The checkout's root: the folder that holds Game.sln.</summary>
        public static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Game.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }

        public static void SetUp(string root, string persistentDataPath)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Application.streamingAssetsPath = Path.Combine(root, "Assets", "StreamingAssets");
            Application.dataPath = Path.Combine(root, "Assets");
            Application.persistentDataPath = persistentDataPath;
            Application.temporaryCachePath = Path.Combine(persistentDataPath, "cache");
            Directory.CreateDirectory(persistentDataPath);
            foreach (string file in Directory.GetFiles(Path.Combine(root, "Assets", "Resources")))
            {
                Resources.Register(Path.GetFileNameWithoutExtension(file), new TextAsset(File.ReadAllText(file)));
            }
            NativeCoreStub.SetDecoder(DecodeQrCode);
        }

        /// <summary>
        /// The start scene releases the package into the cache; then the main scene's objects are
        /// made, those the code finds by name and by type, with GameStart to set the app going.
        /// </summary>
        public static void LoadFirstScene()
        {
            ResManager.Init();
            for (int i = 0; i < 3000 && ResManager.Instance.CurUpdateStep != ResManager.UpdateStep.Finish; i++)
            {
                EngineLoop.RunFrame(FrameTime);
                Thread.Sleep(1);
            }
            new GameObject("AppMainUICanvas").AddComponent<Canvas>();
            new GameObject("AppCommonDlgCanvas").AddComponent<Canvas>();
            new GameObject("GuiCommonDlg").AddComponent<GuiCommonDlg>();
            new GameObject("GUIConnectServer").AddComponent<GUIConnectServer>();
            new GameObject("SceneMgr").AddComponent<SceneMgr>();
            new GameObject("GameCtrler").AddComponent<GameCtrler>();
            new GameObject("AppMainScene").AddComponent<AppMainScene>();
            new GameObject("DetectFingers").AddComponent<DetectFingers>();
            new GameObject("GameStart").AddComponent<GameStart>();
        }

        /// <summary>The camera's frames, RGB24, decoded by ZXing.Net; 4 and no text when none is found.</summary>
        private static int DecodeQrCode(int nWidth, int nHeight, IntPtr img, int nLen, IntPtr result)
        {
            byte[] pixels = new byte[nLen];
            Marshal.Copy(img, pixels, 0, nLen);
            BarcodeReaderGeneric reader = new BarcodeReaderGeneric();
            Result decoded = reader.Decode(new RGBLuminanceSource(pixels, nWidth, nHeight, RGBLuminanceSource.BitmapFormat.RGB24));
            if (decoded == null)
            {
                return 4;
            }
            byte[] text = Encoding.UTF8.GetBytes(decoded.Text);
            int n = Math.Min(text.Length, 1023);
            Marshal.Copy(text, 0, result, n);
            return n;
        }
    }
}
