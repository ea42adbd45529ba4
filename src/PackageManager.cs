/*
 * Checks the installed app binary and resource versions against the server's and downloads a
 * package over HTTP, resuming from a partial file. CheckVersion resets the remote values,
 * overwrites both ignore files, then starts the StartCheckVersion coroutine. That coroutine gets
 * the remote versions, compares them with GetCurrentVersion, and, when an update is due, runs
 * GetPackageInfo to load flags and document URLs before it shows a dialog. The ignore files hold a
 * version the user chose to skip; GetCurrentVersion reports it as current while it is newer than
 * the installed one. DownPackage blocks its caller and reads m_strPackageDownUrl, so
 * GetPackageInfo must have filled that field first.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using System.Net;
using System;
using MyGUI.CommonDlg;
using Base;
using Base.Elroria;
using UnityEngine.UI;

public class PackageManager : MonoBehaviour
{
	/// <summary>
	/// 传回多线程下载进度
	/// </summary>
	/// <param name="count">已下载大小</param>
	/// <param name="FileLength">完整文件大小</param>
	public delegate void ProcessCallback(long count, long FileLength);

	private static PackageManager m_instance;

	/// <summary>
	/// Reuses a PackageManager already in the scene if there is one; otherwise creates a GameObject
	/// that survives scene loads, so every caller shares one component.
	/// </summary>
	public static PackageManager Instance
	{
		get
		{
			if (null == m_instance)
			{
				m_instance = FindObjectOfType(typeof(PackageManager)) as PackageManager;
				if (null == m_instance)
				{
					GameObject obj = new GameObject("PackageManager");
					DontDestroyOnLoad(obj);
					m_instance = obj.AddComponent<PackageManager>();
				}
			}
			return m_instance;
		}
	}

	private System.Net.WebExceptionStatus m_Status;
	/// <summary>
	/// 返回下载状态
	/// </summary>
	public System.Net.WebExceptionStatus Status { get { return m_Status; } }


    // 修改提示大版本更新的方式，分为大版本强制更新和提示。
    // 如果提示大版本更新，忽略这个文件的更新。直到有新版本时再重新提示。
    public string GetCurrentVersion(int nFlag)
    {
        string strCurrent = "";
        string strIgnorePath = "";
        // A flag of 0 selects the binary version and BinIgnore.txt; any other value selects the
        // resource version and ResIgnore.txt.
        if (nFlag == 0)
        {
            strCurrent = ResManager.Instance.GetBinVersion();
            strIgnorePath = Base.PahtUtils.PersistentDataPath() + @"/BinIgnore.txt";
        }
        else
        {
            strCurrent = ResManager.Instance.GetResVersion().ToString();
            strIgnorePath = Base.PahtUtils.PersistentDataPath() + @"/ResIgnore.txt";
        }

        if (!File.Exists(strIgnorePath))
        {
            return strCurrent;
        }

        FileStream fs = new FileStream(strIgnorePath, FileMode.Open, FileAccess.Read);
        StreamReader sr = new StreamReader(fs);
        string strIgnore = sr.ReadToEnd();
        sr.Close();
        fs.Close();

        // A missing, empty or whitespace-only ignore file means nothing is ignored, and the
        // installed version is returned.
        if (string.IsNullOrEmpty(strIgnore))
        {
            return strCurrent;
        }

        string strTrim = strIgnore.Trim();
        if (string.IsNullOrEmpty(strTrim))
        {
            return strCurrent;
        }

        // bin1.0.7 y与忽略写1.0.7 返回此忽略版本号。
        string strCurrentDots = strCurrent.Replace(".", "");
        // Dots are dropped before parsing, so installed "1.0.7" becomes 107 and ignored "1.0.9"
        // becomes 109; 107 < 109, so "1.0.9" is returned.
        string strIgnoreDots = strTrim.Replace(".", "");
        int nCurrent = 0;
        int nIgnore = 0;
        // If either parse throws, the values not yet parsed stay 0, so the comparison below falls
        // back to the installed version.
        try
        {
            nCurrent = int.Parse(strCurrentDots);
            nIgnore = int.Parse(strIgnoreDots);
        }
        catch (Exception e)
        {
            LogModule.Warn("APP版本号非数字？！！！");
        }

        if (nCurrent >= nIgnore)
        {
            return strCurrent;
        }

        return strTrim;
    }

    /// <summary>
    /// Overwrites the ignore file (FileMode.Create truncates it) with the remote version currently
    /// held in memory.
    /// </summary>
    public void IgnoreVersion(int nFlag)
    {
        // 传入flag判断是更新大版本还是资源
        string strIgnorePath = "";
        if (nFlag == 0)
        {
            strIgnorePath = Base.PahtUtils.PersistentDataPath() + @"/BinIgnore.txt";
        }
        else
        {
            strIgnorePath = Base.PahtUtils.PersistentDataPath() + @"/ResIgnore.txt";
        }

        FileStream fs = new FileStream(strIgnorePath, FileMode.Create);
        StreamWriter sw = new StreamWriter(fs);
        string strVer = "";
        if (nFlag == 0)
        {
            strVer = m_BinVersionNumberRemote;
        }
        else
        {
            strVer = m_VersionNumberRemote.ToString();
        }
        sw.WriteLine(strVer);
        sw.Close();
        fs.Close();
    }

	/// <summary>
	/// 版本检测 1 确认远程版本
	/// </summary>
	public void CheckVersion()
	{
		// 如果当前没有联网，则屏蔽检查版本号
		if ( Application.internetReachability == NetworkReachability.NotReachable )
		{
			ND.ADD_MSG( 30175 );
			return;
		}

		// IgnoreVersion writes these reset values, so BinIgnore.txt gets an empty line and
		// ResIgnore.txt gets "0". GetCurrentVersion treats both as "nothing ignored".
		m_BinVersionNumberRemote = string.Empty;
		m_VersionNumberRemote = 0;
		m_bForceUpdate = false;

		// 重新请求服务器后，清理忽略文件
		IgnoreVersion(0);
		IgnoreVersion(1);

		StartCoroutine(StartCheckVersion());
	}

	/// <summary>
	/// 下载远程版本文件
	/// </summary>
	/// <param name="bOnce">true:不影响UI，false：会提示用户当前资源不是最新，是否升级</param>
	/// <returns></returns>
	public IEnumerator StartCheckVersion( bool bOnce = false )
	{
        // With bOnce, the remote versions ResManager already has are used and no version file is
        // downloaded.
        if (bOnce)
        {
            m_BinVersionNumberRemote = ResManager.Instance.GetBinVersionRemote();
            m_VersionNumberRemote = ResManager.Instance.GetResVersionRemote();
        }
        else
        {
            string versionUrl = ResManager.Instance.GetVersionInfoUrl();
            if (string.IsNullOrEmpty(versionUrl))
            {
                yield break;
            }

            WWW versionRemoteWWW = new WWW(versionUrl);

            yield return versionRemoteWWW;

            if (versionRemoteWWW.error != null)
            {
                Debug.LogError("下载远程版本文件失败！" + versionRemoteWWW.error);

                if (bOnce)
                {
                    yield break;
                }
                GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(30174));
                yield break;
            }

            // If the text cannot be parsed, the coroutine ends here and shows no dialog.
            m_VersionNumberRemote = -1;
            if (!ResManager.TryGetVersionNumber(versionRemoteWWW.text, out m_BinVersionNumberRemote, out m_VersionNumberRemote))
            {
                yield break;
            }
            versionRemoteWWW.Dispose();
        }

        // Compares against the ignore-adjusted binary version, so a skipped remote version does
        // not raise the dialog again.
        if( ResManager.Instance.IsAppVersionUpdated(GetCurrentVersion(0), m_BinVersionNumberRemote))
        {
            yield return GetPackageInfo();

            // Mode 0 opens the dialog with the app update document.
            GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(m_strPackDocumentUrl, 0);
        }
        else
        {
            // 设置过大版本文件忽略后，当前判断是大版本不更新，由于判断资源

            //记录详细日志
            LogModule.Info("程序不更新，本地缓存版本 {0}", GetCurrentVersion(0));

            // Reached only when no app update is due. A resource update shows its dialog only when
            // the server's package info allows it.
            if (IsResVersionNeedUpdate())
            {
                yield return GetPackageInfo();

                // 服务端设定是否可以跳过
                if (m_bShowResDocument)
                {
                    GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(m_strResDocumentUrl, 1);
                    // 结束
                    yield break;
                }
            }
            else
            {
                //记录详细日志
                LogModule.Info("程序资源不更新，本地缓存版本 {0}", GetCurrentVersion(1));
            }

            // 如果是第一次检查，就不弹出提示了
            if (!bOnce)
            {
                // Also shown when resources are newer but m_bShowResDocument is false, because the
                // coroutine then falls through to this point.
                GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(30174));
            }
        }
	}

	/// <summary>
	/// 判断当前资源数据是否非最新
	/// </summary>
	/// <returns>true：资源必须更新，false：非必要更新资源</returns>
	private bool IsResVersionNeedUpdate()
	{
		// 得到当前版本号
		int Ver = -1;
		// TryParse leaves Ver at 0 on failure, so any positive remote version then counts as
		// newer; for example, remote 12 against local "10" gives true.
		int.TryParse(GetCurrentVersion(1), out Ver);

		// 调试打印
		Debug.Log(m_VersionNumberRemote);
		Debug.Log(Ver);

		// 比较
		if (m_VersionNumberRemote <= Ver)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// 根据服务器控制，是否显示资源升级提示
	/// </summary>
	/// <returns></returns>
	public bool ShowUpdateRes()
	{
		// 需要更新资源
		if (IsResVersionNeedUpdate() && m_bShowResDocument)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// APP版本是否更新
	/// </summary>
	/// <returns>true：需要弹出升级提示</returns>
	public bool IsAppVersionNeedUpdate(bool bUseIgnore = false)
	{
		// Until a remote binary version is known, ResManager makes the decision. After that, the
		// remote version is compared with the installed one, or with the ignore-adjusted one when
		// bUseIgnore is set.
		if (string.IsNullOrEmpty(m_BinVersionNumberRemote))
		{
			return ResManager.Instance.IsAppVersionNeedUpdate();
		}
		else
		{
			if (bUseIgnore)
			{
				return ResManager.Instance.IsAppVersionUpdated(GetCurrentVersion(0), m_BinVersionNumberRemote);
			}
			return ResManager.Instance.IsAppVersionUpdated(ResManager.Instance.GetBinVersion(), m_BinVersionNumberRemote);
		}		
	}

	/// <summary>
	/// 获取配置文件
	/// </summary>
	public IEnumerator GetPackageInfo()
	{
		string filepath = ResManager.Instance.FormatUrl(ResManager.packageInfoFileName);

		Debug.Log(filepath);

		WWW fileWww = new WWW(filepath);

		yield return fileWww;
		if (fileWww.error != null)
		{
			// On a download error every flag and URL keeps its previous value.
			yield break;
		}
		String strText = fileWww.text;
        // Splits on CRLF first. A file with LF endings yields one part, fewer than 5, so it is
        // split again on LF.
        string[] parts = strText.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 5)
        {
            parts = strText.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        }

		// 如果配置不完整，则丢弃数据
		if (parts.Length >= 5)
		{
			// Expects five key=value lines in this order: force-update flag,
			// show-resource-document flag, app document URL, resource document URL, package
			// download URL. Any positive integer sets a flag.
			String cmp = "";

			GetSplitString(parts[0], ref cmp);
			int nForceUpdate = Convert.ToInt32(cmp);
			m_bForceUpdate = (nForceUpdate > 0);

			GetSplitString(parts[1], ref cmp);
			int nShowResDocument = Convert.ToInt32(cmp);
			m_bShowResDocument = (nShowResDocument > 0);

			GetSplitString(parts[2], ref m_strPackDocumentUrl);
			GetSplitString(parts[3], ref m_strResDocumentUrl);
			GetSplitString(parts[4], ref m_strPackageDownUrl);
		}

		fileWww.Dispose();
		yield break;
	}

	public static bool GetSplitString(String strSource,ref String strDest)
	{
		// Takes everything after the first '=', so "k=a=b" gives "a=b". With no '=', strDest keeps
		// its old value and false is returned.
		int index = strSource.IndexOf('=');
		
		if (index != -1)
		{
			strDest = strSource.Substring(index + 1);
			return true;
		}
		return false;
	}




	/// <summary>
	/// Set to -1 just before parsing and to 0 by CheckVersion; IsResVersionNeedUpdate compares the
	/// local version against it.
	/// </summary>
	private int m_VersionNumberRemote;
	public bool m_bForceUpdate;
	public bool m_bShowResDocument;

	// 开始的4个参数作为外部输出
	public string m_BinVersionNumberRemote = string.Empty;
	/// <summary>
	/// DownPackage requests this URL, so GetPackageInfo must fill it before any download starts.
	/// </summary>
	public string m_strPackageDownUrl = string.Empty;           // APP下载地址	
	public string m_strPackDocumentUrl = string.Empty;			// APP 的更新文档
	public string m_strResDocumentUrl = string.Empty;			// 下载资源文档

	#region 多线程断点下载文件
	//多线程下载以及断点续传
	private long FileLength;	// 大小
	/// <summary>
	/// Bytes on disk so far, including the resume offset; this is the first argument passed to the
	/// progress callback.
	/// </summary>
	private long count;		// 下载进度
	/// <summary>
	/// Offset in the local file where writing starts and where the HTTP Range request begins.
	/// </summary>
	private long sPosstion;	// 当前位置
	/// <summary>
	/// Checked before each 1 KB chunk is written; onStop sets it to end the download loop.
	/// </summary>
	public bool m_bPause = false;
	public void InitDown()
	{
		m_Status = WebExceptionStatus.Success;
	}

	/// <summary>
	/// Runs to completion on the calling thread. Only WebException is caught and stored in Status;
	/// other exceptions propagate to the caller.
	/// </summary>
	public void DownPackage(string strFileName, ProcessCallback callBack)
	{
		m_Status = WebExceptionStatus.Success;
		m_bPause = false;

		int read = 0;
		FileStream f_w;
		// Resumes an existing file 10 bytes before its end, so those bytes are fetched and written
		// again. A 5000-byte file resumes from 4990; files of 10 bytes or fewer resume from their
		// length.
		if (File.Exists(strFileName))//检测是否存在文件
		{
			f_w = File.OpenWrite(strFileName);
			sPosstion = f_w.Length;//获取已经下载的文件长度
			if (sPosstion > 10)
			{
				sPosstion = sPosstion - 10; //回退10个位置,以防已下载的文件将最后一个{}给下载了，文件下载不完全~。~
			}
			count = 0;
			f_w.Seek(sPosstion, SeekOrigin.Begin);//指示其实的位置
		}
		else
		{
			f_w = new FileStream(strFileName, System.IO.FileMode.Create);
			sPosstion = 0;
			count = 0;
			FileLength = 0;
		}
		try
		{
			HttpWebRequest httpreq = (HttpWebRequest)WebRequest.Create(Instance.m_strPackageDownUrl);
			if (sPosstion > 0)
			{
				// Asks the server to send only the bytes from the resume offset onward.
				httpreq.AddRange((int)sPosstion);//断点续传的实现
			}
			HttpWebResponse httprep = (HttpWebResponse)httpreq.GetResponse();

			// The response length covers only the requested range, so the offset is added back;
			// 10010 remaining bytes from offset 4990 gives 15000.
			FileLength = httprep.ContentLength + sPosstion;//获取了下载文件的大小
			Stream st = httprep.GetResponseStream();//将返回实体流  
			byte[] btArray = new byte[1024];//读取的文件最小单元为1kb，当文件不到1kb时有几个字节就读取几个字节  
			// count was set to 0 in both branches above, so progress always starts at the resume
			// offset.
			if (count <= 0)
			{
				count += sPosstion;
			}
			// Stops at end of stream, on pause, or when the length is unknown. A ContentLength of
			// -1 with offset 0 makes FileLength -1, so no bytes are written.
			while ((read = st.Read(btArray, 0, 1024)) > 0 && !m_bPause && FileLength > 0)
			{
				f_w.Write(btArray, 0, read);
				count += read;

				if( callBack != null )
				{
					callBack(count, FileLength);
				}
			}
			f_w.Close();
			st.Close();
			httprep.Close();
			// On success the callback fires here and again below, with the same final values both
			// times.
			if( callBack != null )
			{
				callBack(count, FileLength);
			}

		}
		catch (WebException error)
		{
			LogModule.LogDebug("下载错误:{0}", error.Message);
			f_w.Close();
			// On a WebException the stored status reports the failure, and the final callback
			// reports the partial count.
			m_Status = error.Status;
		}
		if( callBack != null )
		{
			callBack(count, FileLength);
		}
	}

	// 停止下载
	public void onStop()
	{
		// Only sets the flag; the loop notices it after its current Read returns.
		m_bPause = true;
	}
	#endregion
}
