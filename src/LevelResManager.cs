/*
 * Loads Unity AssetBundles from a persistent cache folder and, at startup, brings that cache up to
 * date. The Start coroutine compares tab-separated version files from the cache, from streaming
 * assets and from a remote server. When the packaged resource version is newer, it first unpacks
 * the packaged bundles into the cache; it then downloads the bundles whose hash differs from the
 * cached update list. Both transfers fill m_WaitingRequests, which FixedUpdate drains into at most
 * downloadThreadsCount WWW requests. Thread-pool workers decompress each finished file and add its
 * size to totalSizeUpdated, while Start polls until that reaches totalSize or m_DecompressFaild is
 * set. LoadInit then loads the platform manifest, which the static LoadAsset methods need before
 * they can resolve dependencies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using Base;
using LitJson;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

/// <summary>
/// Singleton component that owns both the startup update run and every asset load; the first access
/// to Instance creates it, and that also starts the update coroutine.
/// </summary>
public class 
    ResManager : MonoBehaviour
{
    /// <summary>
    ///     加载资源类型
    /// </summary>
    public enum AssetLoadType
    {
        /// <summary>
        ///     无类型
        /// </summary>
        None = 0,

        /// <summary>
        ///     单个实例，加载完后从内存中销毁
        /// </summary>
        Single = 1,

        /// <summary>
        ///     可多实例创建，加载完后会存入内存中备以后使用
        /// </summary>
        Multi = 2,

        /// <summary>
        /// Scene loads cache the bundle but read no asset from it: LoadAssetFromFile returns null
        /// for this type, and success is judged by whether the bundle sits in
        /// m_DicAssetBundleCache.
        /// </summary>
        Scene = 3
    }

    public delegate void LoadResourceFinish(GameObject resObj, object[] param = null);

    /// <summary>
    /// ToString of these members is used as a folder name in both remote and local URLs and as the
    /// file name of the platform manifest bundle, so renaming a member changes those paths.
    /// </summary>
    public enum TargetPlatform
    {
        StandaloneWindows = 0,

        Android = 1,

        iOS = 2,

        StandaloneOSXIntel = 3
    }

    /// <summary>
    /// Reported through CurUpdateResult; Success is assigned only at the end of LoadInit, and every
    /// other value marks where the run stopped.
    /// </summary>
    public enum UpdateResult
    {
        None,

        Success,

        GetVersionFileFail,

        GetVersionFileFormatFail,

        GetCacheDependFileFail,

        GetCacheUpdateFileFail,

        GetLoacalDependFileFail,

        GetLoacalFileFail,

        GetRemoteDependFileFail,

        GetRemoteUpdateFileFail,

        DownloadFail,

        GenerateVersionFileFail,

        PrepareResourcesFail,

        CheckRemoteVersionNumNotConsistency,

        ForceUpdateAppVersion
    }

    /// <summary>
    /// Exposed through CurUpdateStep; Finish is set on both success and failure, so callers must
    /// read CurUpdateResult to tell them apart.
    /// </summary>
    public enum UpdateStep
    {
        None,
        ReleaseRes,

        CheckVersion,

        GetFileList,

        CompareRes,

        DownloadRes,

        PrepareResources,

        Finish
    }

    public static string updateInfoFileName = "UpdateInfo.txt";

    public static string versionInfoFileName = "VersionInfo.txt";

    public static string packageInfoFileName = "PackageInfo.txt";

    /// <summary>
    /// Appended by PathToAssetBundleName, so each bundle name and cache file name ends with it.
    /// </summary>
    public static string bundleExtName = ".assetbundle";

    /// <summary>
    /// Suffix of the compressed files in streaming assets and on the server; the decompressed copy
    /// is stored in the cache under the bare bundle name.
    /// </summary>
    public static string zipExtName = ".z";

    /// <summary>
    /// Relative folder used under the persistent data path, under streaming assets and under the
    /// remote root.
    /// </summary>
    public static readonly string resDataFolder = "AssetBundle/";

    public static string versionConfigFolder = "VersionConfig/";

    public static readonly string abAssetFolder = "AB";

    /// <summary>
    /// Asset paths under this prefix map to one bundle per atlas folder; see
    /// PathToAssetBundleNameEx.
    /// </summary>
    public static string atlasPath = abAssetFolder + "/Textures/Atlas/";

    public static string assetbundlemanifestName = "assetbundlemanifest";

    public static string assetsFolder = "Assets";

    public static readonly string sceneAssetFolder = "Scenes";

    /// <summary>
    /// Version files hold exactly two fields split by this tab, for example "1.2.3\t45" for program
    /// version 1.2.3 and resource version 45.
    /// </summary>
    public static char versionSplitChar = '\t';

    /// <summary>
    /// Names of TextAssets loaded through Resources by InitRootUrl; the debug one is picked when
    /// AppManager reports IsDebug.
    /// </summary>
    public static string abConfigName = "ABConfig";

    public static string debugABConfigName = "Debug_ABConfig";

    /// <summary>
    /// Loaded assets keyed by wrapped path such as "AB/UI/Btn.prefab"; a hit returns before any
    /// bundle work is done, and only ReleaseResources clears this cache.
    /// </summary>
    private readonly Dictionary<string, Object> m_DicSingleAssetCache = new Dictionary<string, Object>();

    /// <summary>
    /// Loaded bundles keyed by bundle name; holds every dependency plus the Multi and Scene
    /// bundles. Single bundles are kept out so that they can be unloaded right after use.
    /// </summary>
    private readonly Dictionary<string, AssetBundle> m_DicAssetBundleCache = new Dictionary<string, AssetBundle>();

    //远程程序版本
    private string m_BinVersionNumberRemote = string.Empty;

    //程序版本
    private string m_BinVersionNumberCache = string.Empty;

    //资源版本
    private int m_ResVersionNumberCache;

    private readonly Dictionary<string, BundleUpdateInfo> m_UpdateInfoRemoteDict = new Dictionary<string, BundleUpdateInfo>();

    /// <summary>
    /// FixedUpdate moves requests from the waiting list into this one and removes them once
    /// ProcessingSucceed reports them finished; Start clears both lists before and after each
    /// batch.
    /// </summary>
    private readonly List<WWWRequest> m_ProcessingRequest = new List<WWWRequest>();

    private readonly List<WWWRequest> m_WaitingRequests = new List<WWWRequest>();

    /// <summary>
    /// 下载远程资源根目录URL
    /// </summary>
    private string m_DownloadRootUrl = "http://192.168.224.106:9900/";

    /// <summary>
    /// Server root taken from the URL config before the per-platform folders are appended.
    /// </summary>
    private string m_DonwloadRootUrlOrigin;

    //附带了URL配置信息的remote资源根目录URL
    private string m_DownloadRootUrlVersionFile;

    /// <summary>
    /// File URI of the packaged bundle folder under streaming assets, built by InitRootUrl.
    /// </summary>
    private string m_LocalRootUrl;

    private string m_LocalRootUrlVersionFile;

    /// <summary>
    /// triedTimes counts CreatWWW calls, and a failed request is recreated while triedTimes - 1
    /// &lt; 2, so each file gets three attempts: attempts 1 and 2 retry, and the third failure sets
    /// m_DecompressFaild.
    /// </summary>
    private int downloadRetryTime = 2;

    /// <summary>
    /// Cap on how many WWW requests FixedUpdate keeps running at once.
    /// </summary>
    private int downloadThreadsCount = 3;

    private TargetPlatform m_CurPlatform;

    /// <summary>
    /// Set only at the end of a successful LoadInit; it stops the request pump in FixedUpdate and
    /// gates IsAppVersionNeedUpdate.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Set by the main thread or by decompression workers whenever a file fails; it ends Start's
    /// wait loops and halts FixedUpdate, and no member sets it back to false.
    /// </summary>
    private bool m_DecompressFaild;

    private string m_DecompressFaildError = string.Empty;

    /// <summary>
    /// 更新到的资源Version
    /// </summary>
    private int m_ResVersionNumberRemote;
    /// <summary>
    /// Guards totalSizeUpdated, which thread-pool workers and the main thread both adjust.
    /// </summary>
    private object m_lockObjTotalSizeUpdate = new object();

    /// <summary>
    /// Sum of the size of finished files plus the share already transferred for each file in
    /// flight; Start waits until it reaches totalSize.
    /// </summary>
    public int totalSizeUpdated;

    /// <summary>
    /// Sum of the size of every file queued in the current batch; files already present in the
    /// cache are counted in both totals at once.
    /// </summary>
    public int totalSize;

    /// <summary>
    /// Bundle list parsed from the packaged or remote UpdateInfo file, whichever was read last.
    /// </summary>
    private List<BundleUpdateInfo> m_UpdateInfoRemote;

    /// <summary>
    /// Last update info parsed by GetBundleUpdateInfo; UpdateLastVersion writes it back to the
    /// cache as JSON.
    /// </summary>
    private VersionUpdateInfo m_VersionUpdateInfoRemote;

    /// <summary>
    /// Null until LoadInit runs; while it is null, GetDependList returns null.
    /// </summary>
    private AssetBundleManifest m_Manifest;

    private static ResManager m_instance;

    /// <summary>
    /// Invoked by LoadInit after the manifest is loaded and before the result becomes Success.
    /// </summary>
    public static UnityAction onPrepareResources;

    /// <summary>
    /// Reuses a ResManager found in the scene, otherwise creates one on a GameObject kept across
    /// scene loads; adding the component makes Unity run its Start coroutine.
    /// </summary>
    public static ResManager Instance
    {
        get
        {
            if (null == m_instance)
            {
                m_instance = FindObjectOfType(typeof(ResManager)) as ResManager;
                if (null == m_instance)
                {
                    var obj = new GameObject("ResManager");
                    DontDestroyOnLoad(obj);

                    m_instance = obj.AddComponent<ResManager>();
                }
            }

            return m_instance;
        }
    }

    public static void Init()
    {
        // Reading Instance is the whole effect: it creates the component and so starts the update
        // run.
        var initer = Instance;
    }

    /// <summary>
    ///     加载资源
    /// </summary>
    /// <typeparam name="T">资源类型</typeparam>
    /// <returns></returns>
    public static T LoadAsset<T>(string path) where T : Object
    {
        // Example: "UI/Btn.prefab" becomes "AB/UI/Btn.prefab", loaded from bundle
        // "ab/ui/btn.prefab.assetbundle" as asset "Assets/AB/UI/Btn.prefab"; the bundle is
        // unloaded right after unless it was already cached.
        return LoadAssetInternal<T>(WrapAbPath(path));
    }

    /// <summary>
    ///     加载多个实体资源
    /// </summary>
    /// <typeparam name="T">资源类型</typeparam>
    /// <returns></returns>
    public static T LoadAssetMulti<T>(string path) where T : Object
    {
        // Multi keeps the bundle in m_DicAssetBundleCache so that later loads from it skip
        // LoadFromFile.
        return LoadAssetInternal<T>(WrapAbPath(path), AssetLoadType.Multi);
    }

    /// <summary>
    ///     加载场景
    /// </summary>
    public static bool LoadAsssetScene(string path)
    {

        // Scene paths are wrapped with "Scenes/" rather than "AB/", so "Main" maps to bundle
        // "scenes/main.assetbundle".
        return LoadAssetSceneInternal(WrapSceneAbPath(path));
    }

    /// <summary>
    ///     卸载资源
    /// </summary>
    /// <param name="obj">场景中的克隆体</param>
    public static void DestroyResource(ref GameObject obj, bool bImmediate = false)
    {
        // The ref parameter lets the caller's own variable be set to null after the object is
        // destroyed.
        if (null != obj)
        {
            if (!bImmediate)
            {
                Destroy(obj);
            }
            else
            {
                DestroyImmediate(obj);
            }

            obj = null;
        }
    }

    /// <summary>
    ///     以Res为根目录的主加载气（包括加载AB资源和加载WWW资源，递归中心）
    /// </summary>
    /// <typeparam name="T">临时</typeparam>
    /// <param name="path">资源路径</param>
    /// <param name="loadType">加载类型，临时参数</param>
    /// <returns></returns>
    private static T LoadAssetInternal<T>(string path, AssetLoadType loadType = AssetLoadType.Single) where T : Object
    {
        // Every static load goes through the singleton, which forces it into existence if needed.
        return Instance.LoadWWWAsset<T>(path, loadType);
    }

    private static bool LoadAssetSceneInternal(string path)
    {
        var obj = LoadAssetInternal<Object>(path, AssetLoadType.Scene);
        // For Scene loads obj comes back null, so the result depends on whether the bundle now
        // sits in m_DicAssetBundleCache; the implicit bool of UnityEngine.Object is false for
        // destroyed or missing objects.
        return obj || Instance.LoadAssetBundleFromeCache(PathToAssetBundleNameEx(path));
    }

    private T LoadWWWAsset<T>(string path, AssetLoadType loadType = AssetLoadType.Single) where T : Object
    {
        // The asset cache is checked before the bundle name is built; "as T" yields null when the
        // cached object is of another type.
        if (m_DicSingleAssetCache.ContainsKey(path))
        {
            return m_DicSingleAssetCache[path] as T;
        }

        var builder = new System.Text.StringBuilder();
        var bundleName = builder.Append(path).ToString();
        // The builder only copies the path; the bundle name comes from PathToAssetBundleNameEx.
        bundleName = PathToAssetBundleNameEx(bundleName);

        //非加强版资源加载
        return LoadAssetFromFile<T>(bundleName, path, loadType);
    }

    private T LoadAssetFromFile<T>(string bundleName, string path, AssetLoadType loadType = AssetLoadType.Single) where T : Object
    {
        // Needs LoadInit to have set m_Manifest first; before that GetDependList returns null and
        // this loop cannot run.
        List<string> dependPaths = GetDependList(bundleName);
        foreach (var item in dependPaths)
        {
            // Dependencies are cached for every load type and stay loaded until a release call; if
            // one fails the whole load returns null, and the dependencies loaded before it stay
            // cached.
            if (!m_DicAssetBundleCache.ContainsKey(item))
            {
                string localPath = FormatResCachePath(item);
                AssetBundle dependAssetBundle = AssetBundle.LoadFromFile(localPath);
                if (dependAssetBundle == null)
                {
                    LogModule.LogDebug("加载AssetBundle失败！" + localPath);
                    return null;
                }
                m_DicAssetBundleCache.Add(item, dependAssetBundle);
            }
        }

        // The bundle may already be cached from an earlier Multi or Scene load, or as a dependency
        // of another bundle.
        AssetBundle assetBundle = LoadAssetBundleFromeCache(bundleName);
        if (null == assetBundle)
        {
            string localPath = FormatResCachePath(bundleName);
            // The existence check keeps LoadFromFile from being called for a bundle missing from
            // the cache.
            if (File.Exists(localPath))
            {
                assetBundle = AssetBundle.LoadFromFile(FormatResCachePath(bundleName));
            }

            if (null == assetBundle)
            {
                string filepath = FormatResCachePath(bundleName);
                LogModule.LogDebug("加载AssetBundle失败！" + filepath);
                return null;
            }
            // Single bundles stay out of the cache so that the unload step below frees them.
            if (AssetLoadType.Single != loadType)
            {
                if (m_DicAssetBundleCache.ContainsKey(bundleName))
                {
                    LogModule.LogDebug("已经存在相同的Key了 " + bundleName);
                }
                m_DicAssetBundleCache.Add(bundleName, assetBundle);
            }
        }

        // Scene loads stop here, after the bundle is cached.
        if (loadType == AssetLoadType.Scene)
        {
            return null;
        }
        // Assets are addressed inside the bundle by their project path, "Assets/" plus the wrapped
        // path.
        var resultSecond = assetBundle.LoadAsset<T>(WrapAssetPath(path));
        // Unload(false) frees the bundle but keeps the loaded asset alive; the cache-key test
        // keeps any bundle that was already cached, for example one that is also a dependency.
        if (loadType == AssetLoadType.Single && !m_DicAssetBundleCache.ContainsKey(bundleName))
        {
            assetBundle.Unload(false);
        }

        // Failed loads are not cached, so the next call for the same path tries again.
        if (resultSecond == null)
        {
            LogModule.LogDebug("加载AssetBundle里资源失败！可能不存在资源 " + path);
            return null;
        }
        // Every successful non-Scene load is cached by path, so a later LoadAsset or
        // LoadAssetMulti for that path returns this same object.
        m_DicSingleAssetCache.Add(path, resultSecond);
        return resultSecond;
    }


    private static string WrapAssetPath(string path)
    {
        string assetpath = assetsFolder + "/" + path;

        return assetpath;
    }

    private static string WrapAbPath(string path)
    {
        return abAssetFolder + "/" + path;
    }

    private static string WrapSceneAbPath(string path)
    {
        return sceneAssetFolder + "/" + path;
    }

    /// <summary>
    /// Returns null for a missing key, since TryGetValue leaves its out value at default.
    /// </summary>
    private AssetBundle LoadAssetBundleFromeCache(string bundleName)
    {
        AssetBundle assetBundle;
        m_DicAssetBundleCache.TryGetValue(bundleName, out assetBundle);
        return assetBundle;
    }

    /// <summary>
    /// GetAllDependencies returns direct and indirect dependencies; a new list is built so that
    /// callers such as ReleaseResources can add to it.
    /// </summary>
    private List<string> GetDependList(string bundle)
    {
        if (null == m_Manifest)
        {
            return null;
        }
        List<string> allDependPath = new List<string>();
        allDependPath.AddRange(m_Manifest.GetAllDependencies(bundle));
        return allDependPath;
    }

    /// <summary>
    /// Takes a path already wrapped (for example "AB/UI/Btn.prefab") and unloads only its bundle;
    /// assets from it stay in m_DicSingleAssetCache.
    /// </summary>
    public void ReleaseSingleAssetBundle(string path)
    {
        string bundleName = PathToAssetBundleNameEx(path);

        var assetBundle = LoadAssetBundleFromeCache(bundleName);
        if (assetBundle)
        {
            assetBundle.Unload(false);
            m_DicAssetBundleCache.Remove(bundleName);
        }
    }

    /// <summary>
    /// With a scene path, keeps that scene's bundle and its dependencies and unloads every other
    /// cached bundle; without one, unloads them all. The asset cache is cleared in both cases.
    /// </summary>
    public void ReleaseResources(string newScenePath = null)
    {

        if (!string.IsNullOrEmpty(newScenePath))
        {
            string bundleName = PathToAssetBundleNameEx(WrapSceneAbPath(newScenePath));
            List<string> dependPath = GetDependList(bundleName);
            if (dependPath == null)
            {
                // Without a manifest it returns before anything is unloaded or cleared.
                return;
            }
            dependPath.Add(bundleName);
            // Keys are gathered first and removed after the loop, because a Dictionary cannot
            // change while it is being enumerated.
            List<string> tempKey = new List<string>();
            foreach (var item in m_DicAssetBundleCache)
            {
                if (!dependPath.Contains(item.Key))
                {
                    tempKey.Add(item.Key);
                    item.Value.Unload(false);
                }
            }

            foreach (var item in tempKey)
            {
                m_DicAssetBundleCache.Remove(item);
            }
        }
        else
        {
            foreach (var item in m_DicAssetBundleCache)
            {
                item.Value.Unload(false);
            }
            m_DicAssetBundleCache.Clear();
        }


        m_DicSingleAssetCache.Clear();
        ReleaseGc();
    }

    public void ReleaseGc()
    {
        // Unloads assets nothing references any more (which includes the ones just dropped from
        // m_DicSingleAssetCache), then runs a managed collection.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public UpdateStep CurUpdateStep { get; private set; }

    public UpdateResult CurUpdateResult { get; private set; }

    private void Awake()
    {
    }

    /// <summary>
    /// Unity runs this as a coroutine on the first frame. Order: build the URLs, read the cache
    /// version, unpack packaged bundles if they are newer, read the cached update list, fetch the
    /// remote version, download changed bundles, then LoadInit.
    /// </summary>
    private IEnumerator Start()
    {
        // 处理InitRoot
        m_Init = false;
        CurUpdateResult = UpdateResult.None;
        CurUpdateStep = UpdateStep.CheckVersion;
        // Must come first: every URL and cache path below depends on m_CurPlatform and the root
        // URLs set here.
        InitRootUrl();

        // Stays -1 and empty when neither version file location exists, which marks the cache as
        // empty.
        m_ResVersionNumberCache = -1;
        m_BinVersionNumberCache = string.Empty;

        // 读取本地缓存的VersionInfo.txt文件
        string CachedVersionFile = GetVersionInfoCachePath(versionInfoFileName);
        LogModule.LogDebug("本地缓存路径:{0}", CachedVersionFile);
        if (!File.Exists(CachedVersionFile))
        {
            CachedVersionFile = Path.Combine(PahtUtils.PersistentDataPath(), "AssetBundle/" + versionInfoFileName); // 兼容旧路径
            LogModule.LogDebug("Get Old Version Catch Path:{0}", CachedVersionFile);
        }
        if (File.Exists(CachedVersionFile))
        {
            LogModule.Info("读取缓存版本 " + CachedVersionFile);
            // A malformed cache version file ends the whole run before LoadInit, so m_Manifest
            // stays null.
            if (!TryGetVersionNumber(File.ReadAllText(CachedVersionFile), out m_BinVersionNumberCache, out m_ResVersionNumberCache))
            {
                LogModule.Warn("缓存Version.txt格式读取错误");
                CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }
        }
        LogModule.Info("缓存版本程序版本号 {0}, 资源版本号 {1}", m_BinVersionNumberCache, m_ResVersionNumberCache);

        // 读取包内的VersionInfo.txt文件
        string localVersionFile = GetVersionInfoLocalUrl();
        // Read through WWW because m_LocalRootUrlVersionFile is a URI under streaming assets,
        // which on Android sit inside the package and cannot be read with File.
        WWW localVersionW = new WWW(localVersionFile);
        LogModule.Info("读取包内版本 " + localVersionFile);
        yield return localVersionW;

        // A missing packaged version only logs a warning; the run goes on to the cache and remote
        // checks.
        if (localVersionW.error != null)
        {
            LogModule.Warn("下载包内versionInfo.txt文件失败！" + localVersionW.error);
        }
        else
        {
            // The packaged versions are held in the "Remote" fields for now; UpdateLastVersion may
            // write them to the cache, and they are reset before the real remote check.
            if (!TryGetVersionNumber(localVersionW.text, out m_BinVersionNumberRemote, out m_ResVersionNumberRemote))
            {
                CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }
            LogModule.Info("包内程序版本号 {0}, 资源版本号 {1}", m_BinVersionNumberRemote, m_ResVersionNumberRemote);
            // Example: cache resource version 5 and packaged version 7 trigger the unpack, and so
            // does a fresh install with cache -1 and packaged version 0.
            if (m_ResVersionNumberRemote > m_ResVersionNumberCache)
            {
                LogModule.Info("第一次运行，释放包内资源到缓存目录, 包内资源版本号 {0}, 缓存资源版本号 {1}!", m_ResVersionNumberRemote, m_ResVersionNumberCache);

                // 释放本地资源包
                CurUpdateStep = UpdateStep.ReleaseRes;

                // An older cache is wiped: the bundle folder and the version folder are deleted
                // and recreated, and the number goes back to -1 so that the later steps treat the
                // cache as new.
                if (m_ResVersionNumberCache != -1)
                {
                    m_ResVersionNumberCache = -1;
                    // Delete web catch data
                    FileUtils.DeleteFolder(FormatResCachePath(string.Empty));
                    Directory.CreateDirectory(FormatResCachePath(string.Empty));

                    FileUtils.DeleteFolder(GetVersionInfoCachePath(string.Empty));
                    Directory.CreateDirectory(GetVersionInfoCachePath(string.Empty));
                }

                // 读取包内的UpdateInfo.txt文件
                string localUpdateInfoFile = FormatLocalUrl(updateInfoFileName);
                WWW localUpdateInfoW = new WWW(localUpdateInfoFile);
                LogModule.Info("读取包内信息文件 " + localUpdateInfoFile);
                yield return localUpdateInfoW;

                if (localUpdateInfoW.error != null)
                {
                    LogModule.Warn("下载包内updateInfo.txt文件失败！" + localUpdateInfoW.error);
                }
                else
                {
                    string binVersion = string.Empty;
                    int resVersion = -1;
                    // The versions written into binVersion and resVersion are not used in this
                    // packaged branch.
                    m_UpdateInfoRemote = GetBundleUpdateInfo(localUpdateInfoW.text, ref binVersion, ref resVersion);
                    if (m_UpdateInfoRemote == null)
                    {
                        LogModule.Warn("UpdateInfo.txt解析出错");
                    }
                    else
                    {
                        localUpdateInfoW.Dispose();

                        totalSizeUpdated = 0;
                        totalSize = 0;
                        m_ProcessingRequest.Clear();
                        m_WaitingRequests.Clear();

                        // Files already in the cache count as done without any hash check; the
                        // rest are queued from streaming assets with the ".z" suffix and no MD5,
                        // so ProcessingSucceed skips verification.
                        foreach (var updateInfo in m_UpdateInfoRemote)
                        {
                            totalSize += updateInfo.size;
                            string localpath = FormatResCachePath(updateInfo.bundleName);
                            if (File.Exists(localpath))
                            {
                                totalSizeUpdated += updateInfo.size;
                            }
                            else
                            {
                                m_WaitingRequests.Add(new WWWRequest(updateInfo.bundleName, FormatLocalUrl(updateInfo.bundleName + zipExtName), updateInfo.size));
                            }
                        }

                        LogModule.Info("准备释放包内资源文件到缓存, 共有文件 {0} 个", m_WaitingRequests.Count);
                        
                        // Waits a frame at a time while FixedUpdate drives the requests; if every
                        // file already existed, the totals are equal and the loop is skipped.
                        while (totalSizeUpdated < totalSize && !m_DecompressFaild)
                        {
                            yield return null;
                        }
                        m_ProcessingRequest.Clear();
                        m_WaitingRequests.Clear();
                        if (m_DecompressFaild)
                        {
                            LogModule.Error(m_DecompressFaildError);
                            CurUpdateResult = UpdateResult.GetLoacalFileFail;
                            CurUpdateStep = UpdateStep.Finish;
                            yield break;
                        }

                        //Download Depend File
                        string localDependUrl = FormatLocalUrl(m_CurPlatform.ToString());
                        WWW localDependW = new WWW(localDependUrl);
                        LogModule.Info("第一次解压完成， 读取本地依赖文件 " + localDependUrl);
                        yield return localDependW;
                        if (localDependW.error != null)
                        {
                            LogModule.Warn("下载本地依赖文件失败！" + localDependW.error);
                            CurUpdateResult = UpdateResult.GetLoacalDependFileFail;
                            CurUpdateStep = UpdateStep.Finish;
                            yield break;
                        }
                        File.WriteAllBytes(FormatResCachePath(m_CurPlatform.ToString()), localDependW.bytes);
                        localDependW.Dispose();

                        //更新缓存版本信息
                        LogModule.Info("第一次解压完成， 更新本地缓存版本信息" + localDependUrl);
                        // Records the packaged versions and the packaged update list as the cache
                        // state, so the remote check below compares against them.
                        UpdateLastVersion();
                    }
                }
            }
        }

        // Re-read from the current path only; after an unpack this picks up the version just
        // written, and if the unpack stopped on a warning the number stays -1.
        CachedVersionFile = GetVersionInfoCachePath(versionInfoFileName);
        if (-1 == m_ResVersionNumberCache && File.Exists(CachedVersionFile))
        {
            LogModule.Info("再次读取缓存版本 " + CachedVersionFile);
            if (!TryGetVersionNumber(File.ReadAllText(CachedVersionFile), out m_BinVersionNumberCache, out m_ResVersionNumberCache))
            {
                CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }
        }

        Dictionary<string, BundleUpdateInfo> updateInfoCacheDict = null;

        //读取缓存UpdateInfo.txt文件,用于和UpdateInfoRemote进行对比
        if (m_ResVersionNumberCache != -1)
        {
            string cacheUpdateFile = FormatResCachePath(updateInfoFileName);
            if (File.Exists(cacheUpdateFile))
            {
                LogModule.Info("读取缓存信息文件 " + cacheUpdateFile);
                string binVersion = string.Empty;
                int resVersion = -1;
                List<BundleUpdateInfo> updateInfoCache = GetBundleUpdateInfo(File.ReadAllText(cacheUpdateFile), ref binVersion, ref resVersion);
                if (updateInfoCache != null)
                {
                    updateInfoCacheDict = new Dictionary<string, BundleUpdateInfo>();
                    foreach (var item in updateInfoCache)
                    {
                        if (!updateInfoCacheDict.ContainsKey(item.bundleName))
                        {
                            updateInfoCacheDict.Add(item.bundleName, item);
                        }
                        else
                        {
                            LogModule.Warn("updateInfoCache 含有相同bundleName: {0} 的项目", item.bundleName);
                        }
                    }
                }
            }
            else
            {
                CurUpdateResult = UpdateResult.GetCacheUpdateFileFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }
        }

        // Download Version File
        m_ResVersionNumberRemote = 0;
        m_BinVersionNumberRemote = string.Empty;
        CurUpdateStep = UpdateStep.CheckVersion;
        string remoteVersionFile = GetVersionInfoUrl();
        WWW remoteVersionW = new WWW(remoteVersionFile);
        LogModule.Info("读取远程版本 " + remoteVersionFile);
        float startTime = Time.time;
        bool timeout = false;
        // Yielding any non-null value such as 0.5f waits one frame, so this polls each frame and
        // gives up once 10 seconds of scaled Time.time have passed.
        while (!remoteVersionW.isDone)
        {
            yield return 0.5f;
            if (Time.time - startTime > 10f)
            {
                LogModule.Warn("下载远程版本文件超时！");
                CurUpdateResult = UpdateResult.GetVersionFileFail;
                CurUpdateStep = UpdateStep.Finish;
                timeout = true;
                break;
            }
        }
        // After a timeout or an error the run falls through to the LoadInit at the end, so the
        // bundles already cached are still used.
        if (!timeout)
        {
            if (remoteVersionW.error != null)
            {
                LogModule.Warn("下载远程版本文件失败！" + remoteVersionW.error);
                CurUpdateResult = UpdateResult.GetVersionFileFail;
                CurUpdateStep = UpdateStep.Finish;
                BuglyAgent.ReportException(new System.Exception("下载远程版本文件失败"), System.DateTime.Now.ToString());
            }
            else
            {
                if (!TryGetVersionNumber(remoteVersionW.text, out m_BinVersionNumberRemote, out m_ResVersionNumberRemote))
                {
                    CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                    CurUpdateStep = UpdateStep.Finish;
                    yield break;
                }
                remoteVersionW.Dispose();

                LogModule.Info("远程程序版本号 {0}, 资源版本号 {1}", m_BinVersionNumberRemote, m_ResVersionNumberRemote);

                // An empty cache program version (for example a fresh install) never forces an
                // update, because IsAppVersionUpdated returns false for it.
                if (IsAppVersionUpdated(m_BinVersionNumberCache, m_BinVersionNumberRemote))
                {
                    CurUpdateResult = UpdateResult.ForceUpdateAppVersion;
                    CurUpdateStep = UpdateStep.Finish;
                    LogModule.Info("程序版本需更新，本地缓存版本 {0}, 远程版本 {1}", m_BinVersionNumberCache, m_BinVersionNumberRemote);
                    // LoadInit still runs so that assets can load; it assigns CurUpdateResult
                    // again when it finishes.
                    yield return LoadInit();
                    yield break;
                }
                else if (m_ResVersionNumberRemote > m_ResVersionNumberCache)
                {
                    CurUpdateStep = UpdateStep.GetFileList;

                    //Download Config File
                    string remoteUpdateFile = FormatUrl(updateInfoFileName);
                    WWW remoteUpdateW = new WWW(remoteUpdateFile);
                    LogModule.Info("读取远程信息文件 " + remoteUpdateFile);
                    yield return remoteUpdateW;

                    if (remoteUpdateW.error != null)
                    {
                        LogModule.Warn("下载远程信息文件失败！" + remoteUpdateW.error);
                        CurUpdateResult = UpdateResult.GetRemoteUpdateFileFail;
                        CurUpdateStep = UpdateStep.Finish;
                        yield break;
                    }

                    string binVersion = string.Empty;
                    int resVersion = -1;
                    m_UpdateInfoRemote = GetBundleUpdateInfo(remoteUpdateW.text, ref binVersion, ref resVersion);
                    if (m_UpdateInfoRemote != null)
                    {
                        remoteUpdateW.Dispose();

                        // The consistency check only applies when the update list carries both
                        // versions; a list without them is accepted as it is.
                        if (!string.IsNullOrEmpty(binVersion) && resVersion != -1)
                        {
                            if (binVersion != m_BinVersionNumberRemote || resVersion != m_ResVersionNumberRemote)
                            {
                                LogModule.Warn("远程updateInfo.txt和versinoInfo.txt中的版本号不一致，跳过此次更新!");
                                CurUpdateResult = UpdateResult.CheckRemoteVersionNumNotConsistency;
                                BuglyAgent.ReportException(new System.Exception("远程updateInfo.txt和versinoInfo.txt中的版本号不一致，跳过此次更新!"), System.DateTime.Now.ToString());
                                LogModule.Warn( "BuglyAgent.ReportException: 远程updateInfo.txt和versinoInfo.txt中的版本号不一致，跳过此次更新!");
                                yield return LoadInit();
                                yield break;
                            }
                        }

                        CurUpdateStep = UpdateStep.CompareRes;

                        // Check items
                        totalSizeUpdated = 0;
                        totalSize = 0;
                        m_ProcessingRequest.Clear();
                        m_WaitingRequests.Clear();

                        // A bundle is queued when there is no cached list, when its name is
                        // missing from the list, or when its hash differs; totalSize counts only
                        // those files.
                        for (int i = 0; i < m_UpdateInfoRemote.Count; i++)
                        {
                            var updateInfo = m_UpdateInfoRemote[i];
                            if (updateInfoCacheDict == null || !updateInfoCacheDict.ContainsKey(updateInfo.bundleName) ||
                                updateInfoCacheDict[updateInfo.bundleName].hash != updateInfo.hash)
                            {
                                totalSize += updateInfo.size;
                                // The list's hash is passed as the MD5, so it must equal the
                                // lowercase hex MD5 of the compressed ".z" download that
                                // GetFileMd5 computes.
                                m_WaitingRequests.Add(new WWWRequest(updateInfo.bundleName, FormatUrl(updateInfo.bundleName + zipExtName), updateInfo.size, updateInfo.hash));
                            }
                        }

                        // With nothing changed, no file is written, and the cached version and
                        // manifest stay as they were.
                        if (m_WaitingRequests.Count == 0)
                        {
                            LogModule.Info("无需更新资源");
                        }
                        else
                        {
                            LogModule.Info("有资源需要更新，数量：" + m_WaitingRequests.Count);
                            CurUpdateStep = UpdateStep.DownloadRes;

                            // Process items
                            while (totalSizeUpdated < totalSize && !m_DecompressFaild)
                            {
                                yield return null;
                            }

                            m_ProcessingRequest.Clear();
                            m_WaitingRequests.Clear();
                            if (m_DecompressFaild)
                            {
                                LogModule.Error(m_DecompressFaildError);
                                CurUpdateResult = UpdateResult.DownloadFail;
                                CurUpdateStep = UpdateStep.Finish;
                                yield break;
                            }

                            //Download Depend File, the manifest file of ios, android win
                            string remoteDependUrl = FormatUrl(m_CurPlatform.ToString());
                            WWW remoteDependW = new WWW(remoteDependUrl);
                            LogModule.Info("读取远程依赖文件 " + remoteDependUrl);
                            yield return remoteDependW;

                            if (remoteDependW.error != null)
                            {
                                LogModule.Warn("下载远程依赖文件失败！" + remoteDependW.error);
                                CurUpdateResult = UpdateResult.GetRemoteDependFileFail;
                                CurUpdateStep = UpdateStep.Finish;
                                yield break;
                            }
                            File.WriteAllBytes(FormatResCachePath(m_CurPlatform.ToString()), remoteDependW.bytes);
                            remoteDependW.Dispose();

                            //更新缓存版本信息
                            UpdateLastVersion();
                        }
                    }
                }
                else
                {
                    LogModule.Info("无需更新资源, 本地缓存资源版本号 {0}, 远程资源版本号 {1}", m_ResVersionNumberCache, m_ResVersionNumberRemote);
                }
            }
        }

        // Every path that does not end with yield break arrives here.
        yield return LoadInit();
    }

    /// <summary>
    /// Loads the manifest bundle from the cache, reads its AssetBundleManifest and then unloads the
    /// bundle with false, so the manifest object stays usable. When the file is missing, the run
    /// ends with GetCacheDependFileFail and m_Init stays false.
    /// </summary>
    public IEnumerator LoadInit()
    {
        //Init ResManager
        var resultDepend = FormatResCachePath(m_CurPlatform.ToString());
        if (File.Exists(resultDepend))
        {
            var dependAssetBundle = AssetBundle.LoadFromFile(resultDepend);
            m_Manifest = dependAssetBundle.LoadAsset<AssetBundleManifest>(assetbundlemanifestName);
            dependAssetBundle.Unload(false);
        }
        else
        {
            CurUpdateResult = UpdateResult.GetCacheDependFileFail;
            CurUpdateStep = UpdateStep.Finish;
            yield break;
        }

        CurUpdateStep = UpdateStep.PrepareResources;
        // The callback runs while CurUpdateStep is PrepareResources and CurUpdateResult has not
        // yet become Success, with m_Manifest already set so that loads work.
        if (null != onPrepareResources)
        {
            onPrepareResources();
        }

        CurUpdateResult = UpdateResult.Success;
        CurUpdateStep = UpdateStep.Finish;

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        // Once set, FixedUpdate stops pumping requests.
        m_Init = true;

        LogModule.Info("ResManagerUpdater init sucess.");
    }

    /// <summary>
    /// 检查APP版本是否需要更新
    /// 当远程APP的版本大于本地APP版本时，需要更新
    /// 当不满足任意条件则APP版本无需更新
    /// 此外更新判断时会把缓存的APP版本号转换为字符串，去掉其中的'.'字符，
    /// 然后将新得到的字符串与当前的版本进行比较，如果新值大于当前则需要更新，反之则不需要更新
    /// </summary>
    /// <param name="cachedVersionStr"> 本地缓存APP版本号 </param>
    /// <param name="remoteVersionStr"> 远程APP版本号 </param>
    public bool IsAppVersionUpdated(string cachedVersionStr, string remoteVersionStr)
    {
        // An empty version on either side means "no update needed".
        if (string.IsNullOrEmpty(cachedVersionStr) || string.IsNullOrEmpty(remoteVersionStr))
        {
            return false;
        }
        // 尝试转换为INT，然后判断大小
        string a = cachedVersionStr.Replace(".", "");
        string b = remoteVersionStr.Replace(".", "");

        int local = 0;
        int remote = 0;
        // If a parse throws, the values parsed before it stay; when either string fails, remote is
        // still 0, so the method returns false unless local is negative.
        try
        {
            local = int.Parse(a);
            remote = int.Parse(b);
        }
        catch (System.Exception e)
        {
            LogModule.Warn("APP版本号非数字？！！！");
        }

        return remote > local;
    }

    public bool IsAppVersionNeedUpdate()
    {
        // False until LoadInit completes, even when the versions differ.
        return m_Init && IsAppVersionUpdated(m_BinVersionNumberCache, m_BinVersionNumberRemote);
    }

    public string GetBinVersion()
    {
        // Falls back to the version built into the app when no cache version file was read.
        if (string.IsNullOrEmpty(m_BinVersionNumberCache))
        {
            // 首次启动或没有加载版本文件
            return Application.version;
        }
        return m_BinVersionNumberCache;
    }

    public int GetResVersion()
    {
        return m_ResVersionNumberRemote;
    }

    public string GetBinVersionRemote()
    {
        return m_BinVersionNumberRemote;
    }

    public int GetResVersionRemote()
    {
        return m_ResVersionNumberRemote;
    }

    /// <summary>
    /// Drives the transfer queue each fixed step until LoadInit completes or a failure is flagged.
    /// </summary>
    private void FixedUpdate()
    {
        if (m_Init)
        {
            return;
        }

        if (m_DecompressFaild)
        {
            return;
        }

        // ProcessingSucceed both updates progress and decides removal: finished, failed and
        // aborted requests leave the list, while running and retrying ones stay.
        m_ProcessingRequest.RemoveAll(ProcessingSucceed);
        int next = 0;
        while (m_ProcessingRequest.Count < downloadThreadsCount && next < m_WaitingRequests.Count)
        {
            var request = m_WaitingRequests[next++];
            m_WaitingRequests.Remove(request);

            // Each request is only created here or in a retry; CreatWWW counts the attempt.
            request.CreatWWW();

            m_ProcessingRequest.Add(request);
        }
    }

    /// <summary>
    /// RemoveAll predicate. It returns true (remove) on a global failure, exhausted retries, an MD5
    /// mismatch, a destination outside the cache, or a finished transfer handed to a worker, and
    /// false while the request is still running or has just been retried.
    /// </summary>
    private bool ProcessingSucceed(WWWRequest request)
    {
        if (m_DecompressFaild)
        {
            return true;
        }

        if (request.www.error != null)
        {
            // triedTimes is 1 after the first attempt, so the checks run 0<2, 1<2, then 2<2: three
            // attempts in all.
            if (request.triedTimes - 1 < downloadRetryTime)
            {
                request.CreatWWW();
            }
            else
            {
                m_DecompressFaildError = "下载文件失败！" + request.bundleName + " 原因：" + request.www.error;
                m_DecompressFaild = true;
                return true;
            }
            return false;
        }

        if (request.www.isDone)
        {
            byte[] inbuffer = request.www.bytes;
            // Only remote downloads carry an MD5; packaged requests use an empty string and skip
            // this check.
            if (!string.IsNullOrEmpty(request.fileMd5))
            {
                string filemd5 = GetFileMd5(inbuffer);
                if (string.IsNullOrEmpty(filemd5) || filemd5 != request.fileMd5)
                {
                    // The file's full size is credited even on a mismatch, and m_DecompressFaild
                    // ends the wait loop either way.
                    lock (m_lockObjTotalSizeUpdate)
                    {
                        totalSizeUpdated -= request.sizeUpdated;
                        totalSizeUpdated += request.size;
                    }

                    LogModule.Warn("更新下载文件 {0}，MD5值不一致， 下载的 {1}, 远程配置的 {2}", request.bundleName, filemd5, request.fileMd5);
                    m_DecompressFaildError = "下载文件失败！" + request.bundleName + " 原因：MD5值不一致";
                    m_DecompressFaild = true;
                    return true;
                }
                else
                {
                    LogModule.Info("更新下载文件 {0}，MD5值一致， 下载的 {1}, 远程配置的 {2}", request.bundleName, filemd5, request.fileMd5);
                }
            }

            string destPath = FormatResCachePath(request.bundleName);
            // Rejects destinations that resolve outside the cache root, for example a bundle name
            // such as "../x".
            if (!IsInsideResCache(destPath))
            {
                m_DecompressFaildError = "下载文件失败！" + request.bundleName + " 原因：路径不在缓存目录内";
                m_DecompressFaild = true;
                return true;
            }
            // Decompression and the file write run on the thread pool; inbuffer and destPath are
            // captured before queuing. Progress is credited only after the write, so Start's wait
            // ends only when every file is on disk.
            ThreadPool.QueueUserWorkItem(
                    o =>
                    {
                        byte[] outbuffer = new byte[0];
                        // A nonzero return is treated as failure, and the code is put into the
                        // error text that Start logs.
                        int result = lzma.decompressBuffer(inbuffer, ref outbuffer, true);
                        if (result != 0)
                        {
                            m_DecompressFaildError = "解压文件失败！" + request.bundleName + " 原因：" + result;
                            m_DecompressFaild = true;
                            return;
                        }

                        // An existing file is deleted before the new one is written.
                        if (File.Exists(destPath))
                        {
                            File.Delete(destPath);
                        }

                        FileUtils.EnsureDirectoryExists(destPath);

                        File.WriteAllBytes(destPath, outbuffer);

                        // Swapping the partial share for the full size makes this request count
                        // exactly size toward totalSizeUpdated.
                        lock (m_lockObjTotalSizeUpdate)
                        {
                            totalSizeUpdated -= request.sizeUpdated;
                            totalSizeUpdated += request.size;
                        }
                    });

            return true;
        }

        // For a request in flight, the old share is replaced by progress × size: size 1000 at
        // progress 0.25 counts 250, and the earlier share is subtracted so nothing is counted
        // twice.
        lock (m_lockObjTotalSizeUpdate)
        {
            totalSizeUpdated -= request.sizeUpdated;
            request.sizeUpdated = (int)(request.www.progress * request.size);
            totalSizeUpdated += request.sizeUpdated;
        }
        return false;
    }

    /// <summary>
    /// Per-file transfer state shared between FixedUpdate and ProcessingSucceed.
    /// </summary>
    private class WWWRequest
    {
        public string bundleName;

        public string url;

        public int size;

        /// <summary>
        /// Part of size already counted in totalSizeUpdated; kept so it can be subtracted before
        /// the count is updated again.
        /// </summary>
        public int sizeUpdated;

        public int triedTimes;

        public WWW www;

        /// <summary>
        /// An empty value means the download is not checked against an MD5.
        /// </summary>
        public string fileMd5;

        public WWWRequest(string _bundleName, string _url, int _size)
        {
            bundleName = _bundleName;
            url = _url;
            size = _size;
            fileMd5 = string.Empty;
        }

        public WWWRequest(string _bundleName, string _url, int _size, string md5Value)
        {
            bundleName = _bundleName;
            url = _url;
            size = _size;
            fileMd5 = md5Value;
        }

        /// <summary>
        /// Each call counts an attempt and starts a fresh WWW for the same URL, replacing the
        /// previous one.
        /// </summary>
        public void CreatWWW()
        {
            triedTimes++;

            www = new WWW(url);
        }
    }

    /// <summary>
    /// Picks the platform, reads the JSON URL config from Resources (debug or release) and builds
    /// four roots: remote bundles (origin/AssetBundle/Platform), remote versions
    /// (origin/VersionConfig/Platform) and the matching two folders under streaming assets.
    /// </summary>
    private void InitRootUrl()
    {
        m_CurPlatform = getRuntimePlatform();

        TextAsset adressText = null;
        if (Singleton<AppManager>.Instance.IsDebug)
        {
            adressText = (TextAsset)Resources.Load(debugABConfigName); // 开发版本路径
        }
        else
        {
            adressText = (TextAsset)Resources.Load(abConfigName); // 正式发布版本路径
        }
        BundleUrlInfo urlInfo = JsonMapper.ToObject<BundleUrlInfo>(adressText.text);
        // When the config parses to null, only an error is logged and the URL fields keep their
        // earlier values.
        if (urlInfo != null)
        {
            m_DonwloadRootUrlOrigin = urlInfo.GetInterpretedDownloadUrl(m_CurPlatform);
            m_DownloadRootUrl = Path.Combine(m_DonwloadRootUrlOrigin, resDataFolder + m_CurPlatform);
			 
            // Uri.AbsoluteUri normalises each root; local folder paths become file URIs that WWW
            // can open.
            Uri resDataPath = new Uri(m_DownloadRootUrl);
            m_DownloadRootUrl = resDataPath.AbsoluteUri;

            m_DownloadRootUrlVersionFile = Path.Combine(m_DonwloadRootUrlOrigin, versionConfigFolder + m_CurPlatform);
            Uri versionPath = new Uri(m_DownloadRootUrlVersionFile);
            m_DownloadRootUrlVersionFile = versionPath.AbsoluteUri;

            m_LocalRootUrl = Path.Combine(Application.streamingAssetsPath, resDataFolder + m_CurPlatform);
            Uri localResPath = new Uri(m_LocalRootUrl);
            m_LocalRootUrl = localResPath.AbsoluteUri;

            m_LocalRootUrlVersionFile = Path.Combine(Application.streamingAssetsPath, versionConfigFolder + m_CurPlatform);
            Uri localVersionPath = new Uri(m_LocalRootUrlVersionFile);
            m_LocalRootUrlVersionFile = localVersionPath.AbsoluteUri;

            LogModule.Info("远程资源AB路径 {0}, 远程版本配置文件路径 {1}, 本地资源AB路径 {2}, 本地版本配置文件路径 {3}", m_DownloadRootUrl, m_DownloadRootUrlVersionFile, m_LocalRootUrl, m_LocalRootUrlVersionFile);
        }
        else
        {
            LogModule.Error("找不到ABConfig.txt文件");
        }
    }

    /// <summary>
    /// Adds "?t=" plus the Stopwatch timestamp so each request has a unique query and skips HTTP
    /// caches: "x.z" becomes ".../AssetBundle/Android/x.z?t=123456789".
    /// </summary>
    public string FormatUrl(string urlstr)
    {
        string url = Path.Combine(m_DownloadRootUrl, urlstr) + "?t=" + System.Diagnostics.Stopwatch.GetTimestamp();

        return Uri.EscapeUriString(url);
    }

    public string GetVersionInfoUrl()
    {
        string url = Path.Combine(m_DownloadRootUrlVersionFile, versionInfoFileName) + "?t=" + System.Diagnostics.Stopwatch.GetTimestamp();

        return Uri.EscapeUriString(url);
    }

    /// <summary>
    /// Unlike FormatUrl, it adds no timestamp query and no escaping, since these point at packaged
    /// files.
    /// </summary>
    string FormatLocalUrl(string urlstr)
    {
        return Path.Combine(m_LocalRootUrl, urlstr);
    }

    private string GetVersionInfoLocalUrl()
    {
        return Path.Combine(m_LocalRootUrlVersionFile, versionInfoFileName);
    }

    /// <summary>
    /// An empty name gives the cache root, persistent data path plus "AssetBundle/"; names that
    /// contain subfolders keep them.
    /// </summary>
    string FormatResCachePath(string urlstr)
    {
        return Path.Combine(PahtUtils.PersistentDataPath(), resDataFolder + urlstr);
    }

    /// <summary>
    /// A trailing separator is forced onto the root so that "/data/AssetBundle" does not match
    /// "/data/AssetBundleX/a"; the length test rejects the root itself. The comparison is ordinal,
    /// case included.
    /// </summary>
    private bool IsInsideResCache(string path)
    {
        string root = Path.GetFullPath(FormatResCachePath(string.Empty));
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
    }

    private string GetVersionInfoCachePath(string url)
    {
        return Path.Combine(PahtUtils.PersistentDataPath(), versionConfigFolder + url);
    }

    /// <summary>
    /// Parses the UpdateInfo JSON and also stores the result in m_VersionUpdateInfoRemote, which
    /// UpdateLastVersion saves later, so the last list parsed is the one persisted. Empty, null or
    /// unparsable text gives null.
    /// </summary>
    private List<BundleUpdateInfo> GetBundleUpdateInfo(string text, ref string binVersion, ref int resVersion)
    {
        if (string.IsNullOrEmpty(text))
            return null;
        try
        {
            m_VersionUpdateInfoRemote = JsonMapper.ToObject<VersionUpdateInfo>(text);
            if (m_VersionUpdateInfoRemote != null)
            {
                binVersion = m_VersionUpdateInfoRemote.binVesion;
                // int.TryParse writes 0 when the text is not a number, so a non-numeric resVersion
                // comes back as 0, not -1.
                int.TryParse(m_VersionUpdateInfoRemote.resVersion, out resVersion);
                return m_VersionUpdateInfoRemote.bundleUpdateInfo;
            }
            return null;
        }
        catch (Exception)
        {
            LogModule.Warn("updateInfo.txt解析失败!");
        }
        return null;
    }


    /// <summary>
    /// Writes "bin\tres" (for example "1.2.3\t45") to the version folder and, when a list was
    /// parsed, its JSON to the bundle cache, so the next run compares hashes against it.
    /// </summary>
    private void UpdateLastVersion()
    {
        string cachedVersionFile = GetVersionInfoCachePath(versionInfoFileName);
        FileUtils.EnsureDirectoryExists(cachedVersionFile);
        string localversioninfo = m_BinVersionNumberRemote + versionSplitChar + m_ResVersionNumberRemote.ToString();
        File.WriteAllText(cachedVersionFile, localversioninfo);

        if (null != m_VersionUpdateInfoRemote)
        {
            string updateInfoPath = FormatResCachePath(updateInfoFileName);
            File.WriteAllText(updateInfoPath, JsonMapper.ToJson(m_VersionUpdateInfoRemote));
        }
        LogModule.Info("更新缓存版本信息");
    }

    /// <summary>
    /// Accepts text that splits into exactly two fields: "1.2.3\t45" gives ("1.2.3", 45), and a
    /// trailing newline after 45 still parses. A non-numeric second field yields 0 yet returns
    /// true; more or fewer tabs return false.
    /// </summary>
    public static bool TryGetVersionNumber(string text, out string binVersion, out int version)
    {
        binVersion = string.Empty;
        version = -1;
        if (string.IsNullOrEmpty(text))
        {
            LogModule.Warn("版本号文件为空或NULL");
            return false;
        }
        var arrary = text.Split(versionSplitChar);
        bool ret = false;
        if (arrary.Length == 2)
        {
            binVersion = arrary[0];
            try
            {
                int.TryParse(arrary[1], out version);
                LogModule.Info("解析版本号文件: {0} {1}, 资源版本号 {2}", arrary[0], arrary[1], version);
                ret = true;
            }
            catch (Exception)
            {
                LogModule.Warn("解析版本号文件失败，资源版本号不为数字?!!!");
                version = -1;
                ret = false;
            }
        }
        else
        {
            LogModule.Warn("版本文件内容格式有误!,文件内容:{0},解析后长度:{1}", arrary, arrary.Length);
            return false;
        }
        return ret;
    }

    /// <summary>
    /// Editors map to their desktop platform; any platform not listed falls back to
    /// StandaloneWindows.
    /// </summary>
    private TargetPlatform getRuntimePlatform()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
                return TargetPlatform.StandaloneOSXIntel;

            case RuntimePlatform.WindowsPlayer:
            case RuntimePlatform.WindowsEditor:
                return TargetPlatform.StandaloneWindows;

            case RuntimePlatform.IPhonePlayer:
                return TargetPlatform.iOS;

            case RuntimePlatform.Android:
                return TargetPlatform.Android;
        }

        return TargetPlatform.StandaloneWindows;
    }

    public static string DealFolderName(string name)
    {
        // Strips leading underscores only: "__Common" becomes "Common".
        return name.TrimStart('_');
    }

    /// <summary>
    /// Example: "Assets/_UI/Btn.prefab" becomes "Shared/UI/Btn.prefab.assetbundle"; only the parent
    /// folder and the file name are kept, and case is left as it is.
    /// </summary>
    public static string PathToAssetBundleNameShort(string path)
    {
        // use basename to reduce output size
        string relativeToAssetPath = "Shared/" + DealFolderName(Path.GetFileName(Path.GetDirectoryName(path))) + "/" + Path.GetFileName(path) + bundleExtName;

        return relativeToAssetPath;
    }

    public static string PathToAssetBundleName(string path)
    {
        // Lower-cases the path and turns backslashes into slashes: "AB\UI\Btn.prefab" becomes
        // "ab/ui/btn.prefab.assetbundle".
        return path.ToLower().Replace('\\', '/') + bundleExtName;
    }

    public static string PathToAssetBundleNameEx(string path)
    {
        // Atlas sprites share one bundle per atlas folder: "AB/Textures/Atlas/Main/icon.png" is
        // cut at the slash after "Main" and becomes "ab/textures/atlas/main.assetbundle"; a path
        // with no further slash is kept whole.
        if (path.StartsWith(atlasPath))
        {
            int index = path.IndexOf('/', atlasPath.Length);
            if (-1 != index)
            {
                path = path.Remove(index);
            }
        }

        return PathToAssetBundleName(path);
    }

    /// <summary>
    /// Returns the MD5 as 32 lowercase hex digits; null input returns an empty string, which
    /// ProcessingSucceed treats as a mismatch.
    /// </summary>
    public string GetFileMd5(byte[] buffer)
    {
        if (null == buffer)
        {
            return string.Empty;
        }
        MD5 md5Hash = new MD5CryptoServiceProvider();
        byte[] arrbytHashValue = md5Hash.ComputeHash(buffer);
        System.Text.StringBuilder objsbHashValue = new System.Text.StringBuilder();
        for (int i = 0; i < arrbytHashValue.Length; i++)
        {
            objsbHashValue.Append(arrbytHashValue[i].ToString("x2"));
        }
        string strHashValue = objsbHashValue.ToString();
        return strHashValue;
    }
}
