// Stand-in for the Unity engine's assets: AssetBundle, AssetBundleManifest, TextAsset, Resources,
// WWW, AsyncOperation and SceneManager. The engine's bundle format is engine data, so a bundle file
// here is a plain zip of the bundle's assets, one entry per asset path (a zero-length file is a
// bundle with no entries). A TextAsset is an entry's bytes; a Sprite is an entry's image bytes; a
// GameObject asset is built from its prefab entry, a text in the stand-in's own form (PrefabText).
// A manifest is a text entry, one line per bundle: "<bundle>: <dependency> <dependency> ...".
// Resources.Load returns what Resources.Register was given. Scenes are engine data: LoadScene only
// records the scene name and, in Single mode, destroys what DontDestroyOnLoad did not keep.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public byte[] bytes { get { return m_Bytes; } }

        public string text { get { return WWW.Decode(m_Bytes); } }
    }

    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                string[] parts = line.Split(new[] { ':' }, 2);
                if (parts[0].Trim().Length > 0)
                {
                    m_Dependencies[parts[0].Trim()] = parts.Length > 1 ? parts[1].Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                }
            }
        }

        // Direct and indirect dependencies.
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Collect(assetBundleName, all);
            return all.ToArray();
        }

        private void Collect(string bundle, List<string> all)
        {
            if (m_Dependencies.TryGetValue(bundle, out string[] deps))
            {
                foreach (string d in deps)
                {
                    if (!all.Contains(d) && d != bundle)
                    {
                        all.Add(d);
                        Collect(d, all);
                    }
                }
            }
        }
    }

    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            bundle.name = Path.GetFileName(path);
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    // A zero-length file gives an empty bundle here, where Unity fails to load it
                    // and returns null.
                    if (fs.Length > 0)
                    {
                        using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Read))
                        {
                            foreach (ZipArchiveEntry entry in zip.Entries)
                            {
                                using (MemoryStream ms = new MemoryStream())
                                using (Stream es = entry.Open())
                                {
                                    es.CopyTo(ms);
                                    bundle.m_Entries[entry.FullName] = ms.ToArray();
                                }
                            }
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + path + "'.");
                return null;
            }
            return bundle;
        }

        // By full asset path, or by file name with or without its extension, ignoring case.
        private string FindEntry(string name)
        {
            if (m_Entries.ContainsKey(name))
            {
                return name;
            }
            foreach (string key in m_Entries.Keys)
            {
                string file = Path.GetFileName(key);
                if (string.Equals(file, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase))
                {
                    return key;
                }
            }
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            string key = FindEntry(name);
            if (key == null)
            {
                return null;
            }
            if (!m_Loaded.TryGetValue(key, out Object asset) || !(asset is T))
            {
                asset = MakeAsset(typeof(T), key);
                m_Loaded[key] = asset;
            }
            return asset as T;
        }

        private Object MakeAsset(Type type, string key)
        {
            if (!m_Entries.TryGetValue(key, out byte[] bytes))
            {
                return null;
            }
            Object asset;
            if (type == typeof(GameObject))
            {
                return PrefabText.Build(Encoding.UTF8.GetString(bytes));
            }
            if (type == typeof(AssetBundleManifest))
            {
                asset = new AssetBundleManifest(Encoding.UTF8.GetString(bytes));
            }
            else if (type == typeof(Sprite) || type == typeof(Texture2D))
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                asset = type == typeof(Texture2D) ? tex : Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
            else if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                asset = new TextAsset(bytes);
            }
            else
            {
                return null;
            }
            asset.name = Path.GetFileNameWithoutExtension(key);
            return asset;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            // The argument is ignored and only the bundle is destroyed; in Unity, true also
            // destroys every asset loaded from it.
            DestroyImmediate(this);
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

        // Stand-in extra: the asset that stands at a Resources path (the Resources folder is engine data).
        public static void Register(string path, Object asset)
        {
            s_Assets[path] = asset;
        }

        public static Object Load(string path)
        {
            return s_Assets.TryGetValue(path, out Object asset) ? asset : null;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is freed and the returned operation is already done, while Unity unloads
            // assets no longer referenced and finishes later.
            return new AsyncOperation();
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Action m_Activate;

        public bool isDone { get; internal set; } = true;

        // A scene load stops at 0.9 until it is let through and the next frame runs it.
        public float progress { get { return isDone ? 1f : 0.9f; } }

        public bool allowSceneActivation { get; set; } = true;
    }

    // Reads file:// URLs and plain paths at once; fetches http(s) URLs on a background task.
    public class WWW : IDisposable
    {
        private static readonly HttpClient s_Client = new HttpClient();
        private volatile bool m_Done;
        private byte[] m_Bytes;
        private string m_Error;
        private Texture2D m_Texture;

        public WWW(string url)
        {
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                Task.Run(() => Fetch(url));
                return;
            }
            string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? Uri.UnescapeDataString(url.Substring(7)) : url;
            if (path.Length > 2 && path[0] == '/' && path[2] == ':')
            {
                path = path.Substring(1);
            }
            try
            {
                m_Bytes = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                m_Error = "Couldn't open file " + path + ": " + e.Message;
            }
            m_Done = true;
        }

        private async Task Fetch(string url)
        {
            try
            {
                using (HttpResponseMessage response = await s_Client.GetAsync(url))
                {
                    m_Bytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            m_Done = true;
        }

        public bool isDone { get { return m_Done; } }

        /// <summary>
        /// Jumps from 0 to 1, while Unity's WWW reports progress as the download runs.
        /// </summary>
        public float progress { get { return m_Done ? 1f : 0f; } }

        public string error { get { return m_Done ? m_Error : null; } }

        public byte[] bytes { get { return m_Done ? m_Bytes ?? new byte[0] : new byte[0]; } }

        public string text { get { return Decode(bytes); } }

        // UTF-8, or the encoding its byte order mark names.
        internal static string Decode(byte[] bytes)
        {
            using (StreamReader reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
            {
                return reader.ReadToEnd();
            }
        }

        public Texture2D texture
        {
            get
            {
                // One texture is built and then returned on every read, while Unity's WWW
                // allocates a new Texture2D on each read of texture.
                if (m_Texture == null)
                {
                    m_Texture = new Texture2D(2, 2);
                    m_Texture.LoadImage(bytes);
                }
                return m_Texture;
            }
        }

        /// <summary>
        /// Does nothing, so a running fetch goes on; Unity's Dispose aborts the download and frees
        /// its resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    // LoadScene takes effect at the start of the next frame, as in Unity.
    public static class SceneManager
    {
        internal static readonly List<AsyncOperation> s_Pending = new List<AsyncOperation>();

        // Stand-in extra: the name of the scene last loaded.
        public static string activeSceneName { get; private set; } = "";

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            LoadSceneAsync(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation { isDone = false };
            op.m_Activate = () => Load(sceneName, mode);
            s_Pending.Add(op);
            return op;
        }

        internal static void RunPending()
        {
            foreach (AsyncOperation op in s_Pending.ToArray())
            {
                if (op.allowSceneActivation)
                {
                    s_Pending.Remove(op);
                    op.m_Activate();
                    op.isDone = true;
                }
            }
        }

        private static void Load(string sceneName, LoadSceneMode mode)
        {
            activeSceneName = sceneName;
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in GameObject.s_All.ToArray())
                {
                    if (go.transform.parent == null && !go.m_DontDestroyOnLoad && !go.destroyed)
                    {
                        Object.DestroyImmediate(go);
                    }
                }
            }
        }
    }
}
