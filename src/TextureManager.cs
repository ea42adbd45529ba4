/*
 * Supplies sprites for image paths, preferring a copy on local storage and otherwise downloading
 * one and saving it locally. GetSprite never blocks: it records a null placeholder, queues the
 * path and returns null. Two coroutine chains, one for local files and one for downloads, each
 * load one queued path at a time. After each load the result replaces the placeholder, callBack
 * runs so callers can ask again, and DownContinue starts the next path in that queue. Downloads
 * start only on a local-area connection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Object = UnityEngine.Object;
using System;
using System.Diagnostics;
using Base;

/// <summary>
/// 从服务器下载图片用于替换二进制内的过期图片
/// </summary>
public class TextureManager : MonoBehaviour
{
    /// <summary>
    /// Folder under the persistent data path that holds saved images; requested paths are appended
    /// to it.
    /// </summary>
    public readonly string imageCacheFolder = "imageCacheFolder/";

    /// <summary>
    /// Both maps hold null while a load is pending or after it fails, and GetSprite returns that
    /// null without queuing the path again.
    /// </summary>
    private readonly Dictionary<string, Sprite> m_SptiteRemote = new Dictionary<string, Sprite>();//远程成功的二进制图片
    private readonly Dictionary<string, Sprite> m_SptiteCache = new Dictionary<string, Sprite>();//本地缓存的二进制图片

    /// <summary>
    /// Pending paths in request order; the head is the one being loaded, and it is removed only
    /// when its coroutine finishes.
    /// </summary>
    private readonly List<string> m_SptiteListRemote = new List<string>();
    private readonly List<string> m_SptiteListCache = new List<string>();

    private static TextureManager m_instance;

    public delegate void FlushCallback();

    /// <summary>
    /// Runs after every finished load, whether it succeeded or not.
    /// </summary>
    public FlushCallback callBack = null;

    public static TextureManager Instance
    {
        get
        {
            if (null == m_instance)
            {
                // Reuses an instance found in the scene if there is one; otherwise creates a
                // GameObject that persists across scene loads.
                m_instance = FindObjectOfType(typeof(TextureManager)) as TextureManager;
                if (null == m_instance)
                {
                    GameObject manager = new GameObject("TextureManager");
                    DontDestroyOnLoad(manager);
                    m_instance = manager.AddComponent<TextureManager>();
                }
            }
            return m_instance;
        }
    }

    //预先获取本地路径
    public string GetCachePath(string url,bool bCreate = false)
    {
        string __data_path = Path.Combine(PahtUtils.PersistentDataPath(), imageCacheFolder + url);
        // With bCreate set, the parent folder is created. Any failure there yields "", which then
        // makes the file write fail inside LoadImgRemote's try block.
        if (bCreate)
        {        
            try
            {
                string dir = Path.GetDirectoryName(__data_path);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (Exception )
            {
                return "";
            }
        }
        return __data_path;
    }

    //获取图片，首先判断本地是否有图片，本地没有则远程下载
    //返回值为空则是没请求到
    //返回值不为空则是请求到了
    public Sprite GetSprite(string strPath)
    {
        Sprite theSprite = null;
        string strLocalPath = GetCachePath(strPath);//检测图片路径
        //如果本地图片文件存在
        if (File.Exists(strLocalPath))
        {
            //查询对应图片是否已从本地缓存加载过
            if (m_SptiteCache.TryGetValue(strPath, out theSprite))
            {
                return theSprite;
            }

            m_SptiteCache.Add(strPath, theSprite);
            m_SptiteListCache.Add(strPath);

            // A coroutine starts only when the queue was empty; otherwise the running chain
            // reaches this path through DownContinue.
            if(m_SptiteListCache.Count == 1)
            {
                StartCoroutine(LoadImgCache(strPath));
            }
            return null;
        }
        else//如果图片本地不存在
        {
            //查询该图片是否已有下载操作
            if (m_SptiteRemote.TryGetValue(strPath, out theSprite))
            {
                // A path whose download failed keeps its null entry, so it is not tried again
                // until ClearnRemote or Release.
                return theSprite;
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                // Without a local-area connection nothing is recorded, so a later call can still
                // queue the path.
                m_SptiteRemote.Add(strPath, theSprite);
                m_SptiteListRemote.Add(strPath);
                if(m_SptiteListRemote.Count == 1 && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    StartCoroutine(LoadImgRemote(strPath));
                }
            }
        }

        return null;
    }

    //预先获取远程资源路径
    public string GetTextureUrl(string strPath)
    {
        string baseURL = Singleton<GameContents>.Instance.commonConfig.GetStrValue("RemoteImageURL");
        if (Singleton<AppManager>.Instance.IsDebug)
        {
            baseURL = Singleton<GameContents>.Instance.commonConfig.GetStrValue("RemoteImageURLD");
        }

        // The timestamp query makes each request URL distinct, and EscapeUriString then escapes
        // characters such as spaces.
        string str = Path.Combine(baseURL, strPath) + "?t=" + Stopwatch.GetTimestamp();

        return Uri.EscapeUriString(str);
    }

    IEnumerator LoadImgRemote(string strPath)
    {
        string tempStr = string.Format("下载远程图片{0}",strPath);
        UnityEngine.Debug.Log(tempStr);

        float startTime = Time.time;
        string url = GetTextureUrl(strPath);
        WWW _http = new WWW(url);//创建下载器，下载图标路径对应的图标；

        yield return _http;

        Sprite theSprite = null;
        //下载失败则打印失败，跳过
        if (_http.error != null)
        {
            tempStr = string.Format("下载远程图片{0}失败", strPath);
           UnityEngine.Debug.Log(tempStr);
        }
        else//成功则本地覆盖写入图片，加载本地图片到内存，回调替换函数
        {
            Texture2D texture = _http.texture;
            try
            {
                // The downloaded texture is re-encoded as PNG before saving, whatever format was
                // received.
                byte[] pngData = texture.EncodeToPNG();

                string __data_path = GetCachePath(strPath, true);

                File.WriteAllBytes(__data_path, pngData);

                theSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            catch (Exception)
            {
            }
        }

        // The result is written to both maps, so later GetSprite calls find it through the remote
        // map, or through the cache map once the file exists.
        Sprite tempSp = null;
        //远程下载字典和本地缓存字典内本地图片路径为键，提取到的图片为值
        if (m_SptiteRemote.TryGetValue(strPath, out tempSp))
        {
            m_SptiteRemote[strPath] = theSprite;
        }
        else
        {
            m_SptiteRemote.Add(strPath, theSprite);
        }

        if (m_SptiteCache.TryGetValue(strPath, out tempSp))
        {
            m_SptiteCache[strPath] = theSprite;
        }
        else
        {
            m_SptiteCache.Add(strPath, theSprite);
        }
        _http.Dispose();

        float dtTotal = Time.time - startTime;
        // The finished path is removed before DownContinue so that the next queued download, if
        // any, is at the head.
        m_SptiteListRemote.Remove(strPath);
        DownContinue(true);
    }

    IEnumerator LoadImgCache(string strPath)
    {
        string tempStr = string.Format("加载本地图片{0}", strPath);
        UnityEngine.Debug.Log(tempStr);

        float startTime = Time.time;
        string url = GetCachePath(strPath);
        // The local file is read through WWW with a file URL, so it yields the same way a download
        // does.
        url = "file:///" + url;
        WWW _http = new WWW(url);//创建下载器，加载图标路径对应的图标；

        yield return _http;

        Sprite theSprite = null;
        //成功则加载本地图片到内存
        if (_http.error == null)
        {
            Texture2D texture = _http.texture;
            theSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }

        Sprite tempSp = null;

        // A failed local load stores null, and GetSprite returns null for that path until Release.
        if (m_SptiteCache.TryGetValue(strPath, out tempSp))
        {
            m_SptiteCache[strPath] = theSprite;
        }
        else
        {
            m_SptiteCache.Add(strPath, theSprite);
        }
     
        _http.Dispose();

        float dtTotal = Time.time - startTime;
        m_SptiteListCache.Remove(strPath);
        DownContinue();
    }

    private void DownContinue(bool bRemote = false)
    {
        if(null != callBack)
            callBack();

        if (bRemote)
        {
            // The next download starts only while the connection is still local-area.
            if(m_SptiteListRemote.Count > 0 && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                StartCoroutine(LoadImgRemote(m_SptiteListRemote[0]));
        }
        else
        {
            if (m_SptiteListCache.Count > 0)
                StartCoroutine(LoadImgCache(m_SptiteListCache[0]));
        }       
    }

    public void Release()
    {
        m_SptiteRemote.Clear();
        m_SptiteCache.Clear();
        m_SptiteListRemote.Clear();
        m_SptiteListCache.Clear();
    }

    //清理掉没被下载的图片下载
    public void ClearnRemote()
    {
        // A coroutine already running still writes its result back after this, since it adds any
        // key that is missing.
        m_SptiteRemote.Clear();
        m_SptiteListRemote.Clear();
    }
}
