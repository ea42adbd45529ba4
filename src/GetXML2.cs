/*
 * Loads the version list and two server-list XML documents, then fetches and caches per-server
 * online load percentages. LoadGameServerInfo is a coroutine: it parses the bundled version
 * config, then fills the server list on GameManager from either the debug XML files in streaming
 * assets or, in release builds, from downloads or cached copies. The cached copies are reused when
 * a fetch already happened on the same day. GetOnlineStatus is a separate coroutine that downloads
 * a GBK text list, converts it, and passes it through SetOnlineStatData and AddOnlineStat into a
 * dictionary that GetOnlineStat reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Base;
using UnityEngine;
using XMLParse;

public class GetXML2
{
	/// <summary>
	/// Shared by all instances and counts completed LoadGameServerInfo runs, so HasRefetchedList
	/// turns true only after the second completed load.
	/// </summary>
	private static int fetchedTime = 0;

	private const string rootTag = "root";

	private const float GetOnlineStatusFileTimeout = 20f;

	private static string content;

	/// <summary>
	/// Overwritten by every parse in this class, so it only ever holds the string form of the most
	/// recent parsed document.
	/// </summary>
	private static string parseResult;

	/// <summary>
	/// Cleared at the start of LoadGameServerInfo and set again only after both server lists are
	/// deserialized and sorted.
	/// </summary>
	private bool isDataLoaded;

	private Dictionary<string, int> onlineStatDic;

	/// <summary>
	/// Seconds since download progress last increased, summed from Time.deltaTime and compared with
	/// GetOnlineStatusFileTimeout.
	/// </summary>
	private float fGetOnlineStatusFileTime;

	/// <summary>
	/// Starts at 0, so the first GetOnlineStatus call always downloads; it is updated only after a
	/// successful download with non-null bytes.
	/// </summary>
	private long lastGetOnlineStatusTimestamp;

	private string versionTag = "Version";

	private string versionIDTag = "VersionID";

	private string versionNameTag = "VersionName";

	private string strMydomain = "mydomain.xml";

	private string strChsjmydomain = "chsjmydomain.xml";

	private string strMydomain_debug = "mydomain_debug.xml";

	private string strChsjmydomain_debug = "chsjmydomain_debug.xml";

	private List<VersionXmlData> versionDataList = new List<VersionXmlData>();

	public bool IsDataLoaded
	{
		get
		{
			return this.isDataLoaded;
		}
	}

	public bool HasRefetchedList
	{
		get
		{
			return GetXML2.fetchedTime > 1;
		}
	}

	public List<VersionXmlData> VersionData
	{
		get
		{
			return this.versionDataList;
		}
	}

	public System.Collections.IEnumerator LoadGameServerInfo()
	{
		this.isDataLoaded = false;
		// The version config is parsed before any server list is touched; a failure is logged and
		// rethrown, which ends the coroutine with isDataLoaded still false.
		try
		{
			TextAsset textAsset = ResManager.LoadAsset<TextAsset>("DataConfigs/VersionConfig.bytes");
			this.LoadVersionConfig(textAsset.text);
			LogModule.LogDebug("*****************************LoadVersionConfig", new object[0]);
		}
		catch (Exception ex)
		{
			LogModule.Warn(string.Format("Load version config file failed. Stacktrace: {0} ; Message: {1}", ex.StackTrace, ex.Message), new object[0]);
			throw;
		}
		if (Singleton<AppManager>.Instance.IsDebug)
		{
			string debugUrl = Application.streamingAssetsPath + "/" + this.strMydomain_debug;
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				debugUrl = "file://" + debugUrl;
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				debugUrl = "file://" + debugUrl;
			}
			WWW debugWww = new WWW(debugUrl);
			yield return debugWww;
			GetXML2.content = debugWww.text;
			GetXML2.parseResult = XML.parseAsXML(GetXML2.content).ToString();
			Singleton<GameManager>.Instance.serverListData.deserilizeXml(GetXML2.content);
			string chsjDebugUrl = Application.streamingAssetsPath + "/" + this.strChsjmydomain_debug;
			string chsjDebugContent = string.Empty;
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				chsjDebugUrl = "file://" + chsjDebugUrl;
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				chsjDebugUrl = "file://" + chsjDebugUrl;
			}
			WWW chsjDebugWww = new WWW(chsjDebugUrl);
			while (!chsjDebugWww.isDone)
			{
			}
			chsjDebugContent = chsjDebugWww.text;
			GetXML2.parseResult = XML.parseAsXML(chsjDebugContent).ToString();
			Singleton<GameManager>.Instance.serverListData.deserilizeCHSJXml(chsjDebugContent);
			LogModule.LogDebug("*****************************IsDebug", new object[0]);
		}
		else
		{
			string domainContent = string.Empty;
			string domainSource = this.strMydomain;
			// Reuses the persistent copy when CheckHasFetchedToday reports a fetch on the same
			// shifted date and both cache files exist; otherwise the URL comes from commonConfig.
			if (this.CheckHasFetchedToday())
			{
				domainContent = FileUtils.ReadContentFromPersistantFilepath(domainSource);
			}
			else
			{
				domainSource = Singleton<GameContents>.Instance.commonConfig.GetStrValue("mydomainURL");
				WWW domainWww = new WWW(domainSource);
				yield return domainWww;
				if (string.IsNullOrEmpty(domainWww.error))
				{
					domainContent = domainWww.text;
				}
				else
				{
					// On a download error this falls back to the copy saved by an earlier
					// successful fetch, and it may be empty if none exists.
					domainContent = FileUtils.ReadContentFromPersistantFilepath(this.strMydomain);
				}
				if (!string.IsNullOrEmpty(domainContent))
				{
					try
					{
						// Parsing comes before saving, so content that throws while being parsed
						// is logged and never written to the cache. It is still passed to
						// deserilizeXml below.
						GetXML2.parseResult = XML.parseAsXML(domainContent).ToString();
						this.SaveXmlToLocal(domainContent, this.strMydomain);
					}
					catch (Exception ex2)
					{
						LogModule.Warn(string.Format("StackTrace: {0}; Message: {1}", ex2.StackTrace, ex2.Message), new object[0]);
					}
				}
			}
			// Runs for cached, downloaded or fallback text alike, including an empty string.
			Singleton<GameManager>.Instance.serverListData.deserilizeXml(domainContent);
			string chsjContent = string.Empty;
			string chsjSource = this.strChsjmydomain;
			// The second list follows the same cache, download, fallback and validate-then-save
			// steps as the first.
			if (this.CheckHasFetchedToday())
			{
				chsjContent = FileUtils.ReadContentFromPersistantFilepath(chsjSource);
			}
			else
			{
				chsjSource = Singleton<GameContents>.Instance.commonConfig.GetStrValue("chsjmydomainURL");
				WWW chsjWww = new WWW(chsjSource);
				yield return chsjWww;
				if (string.IsNullOrEmpty(chsjWww.error))
				{
					chsjContent = chsjWww.text;
				}
				else
				{
					chsjContent = FileUtils.ReadContentFromPersistantFilepath(this.strChsjmydomain);
				}
				if (!string.IsNullOrEmpty(chsjContent))
				{
					try
					{
						GetXML2.parseResult = XML.parseAsXML(chsjContent).ToString();
						this.SaveXmlToLocal(chsjContent, this.strChsjmydomain);
					}
					catch (Exception ex3)
					{
						LogModule.Warn(string.Format("StackTrace: {0}; Message: {1}", ex3.StackTrace, ex3.Message), new object[0]);
					}
				}
			}
			Singleton<GameManager>.Instance.serverListData.deserilizeCHSJXml(chsjContent);
			LogModule.LogDebug("*****************************IsNotDebug", new object[0]);
		}
		Singleton<GameManager>.Instance.serverListData.SortData();
		this.isDataLoaded = true;
		// This timestamp is what CheckHasFetchedToday compares against on the next load.
		PlayerPreferenceData.LastServerListFetchTimestamp = TimeStamp.GetUtcNowTimeStamp();
		GetXML2.fetchedTime++;
		LogModule.LogDebug("*****************************LoadFinish", new object[0]);
		yield return null;
	}

	public System.Collections.IEnumerator GetOnlineStatus()
	{
		// Downloads again only if more than 300 timestamp units have passed since the last
		// success, or if no stats are held yet.
		if (TimeStamp.GetUtcNowTimeStampLong() - this.lastGetOnlineStatusTimestamp > 300L || this.onlineStatDic == null || this.onlineStatDic.Count == 0)
		{
			LogModule.LogDebug("*****************************Getting OnlineStatus", new object[0]);
			byte[] statusBytes = null;
			string statusUrl = Singleton<GameContents>.Instance.commonConfig.GetStrValue("onlineStatusURL");
			WWW statusWww = new WWW(statusUrl);
			float progress = statusWww.progress;
			this.fGetOnlineStatusFileTime = 0f;
			// The stall timer is reset each time progress rises. For example, 21 seconds with no
			// progress exceeds the 20-second limit and ends the coroutine.
			while (!statusWww.isDone)
			{
				if (progress < statusWww.progress)
				{
					progress = statusWww.progress;
					this.fGetOnlineStatusFileTime = 0f;
					LogModule.LogDebug("*****************************Getting OnlineStatus progress... " + progress, new object[0]);
				}
				else
				{
					this.fGetOnlineStatusFileTime += Time.deltaTime;
				}
				if (this.fGetOnlineStatusFileTime > GetOnlineStatusFileTimeout)
				{
					LogModule.LogDebug("*****************************Getting OnlineStatus failed", new object[0]);
					// Quitting here leaves the timestamp and dictionary unchanged, so the next
					// call tries again.
					yield break;
				}
				yield return new WaitForEndOfFrame();
			}
			if (string.IsNullOrEmpty(statusWww.error))
			{
				LogModule.LogDebug("*****************************Getting OnlineStatus successfully", new object[0]);
				statusBytes = statusWww.bytes;
				Encoding encoding = Encoding.GetEncoding("GBK");
				if (statusBytes != null)
				{
					// Converts the GBK bytes to UTF-16 because SetOnlineStatData reads them with
					// Encoding.Unicode.
					byte[] info = Encoding.Convert(encoding, Encoding.Unicode, statusBytes);
					this.lastGetOnlineStatusTimestamp = TimeStamp.GetUtcNowTimeStampLong();
					this.SetOnlineStatData(info);
				}
			}
			else
			{
				LogModule.LogDebug("*****************************Getting OnlineStatus failed", new object[0]);
			}
		}
		yield return null;
	}

	public void SetOnlineStatData(byte[] info)
	{
		byte[] array = info;
		if (array == null)
		{
			return;
		}
		// Clears the old stats before rebuilding. An exception on one line, such as a number that
		// won't parse, is logged and that line is skipped.
		if (this.onlineStatDic != null)
		{
			this.onlineStatDic.Clear();
		}
		MemoryStream memoryStream = new MemoryStream(array);
		StreamReader streamReader = new StreamReader(memoryStream, Encoding.Unicode);
		while (!streamReader.EndOfStream)
		{
			try
			{
				string info2 = streamReader.ReadLine();
				this.AddOnlineStat(info2);
			}
			catch (Exception ex)
			{
				LogModule.LogDebug(ex.StackTrace, new object[0]);
			}
		}
		streamReader.Close();
		memoryStream.Close();
	}

	private void AddOnlineStat(string info)
	{
		if (this.onlineStatDic == null)
		{
			this.onlineStatDic = new Dictionary<string, int>();
		}
		// Expects space-separated fields with more than three entries. The value is 100 times
		// field 1 divided by field 2, truncated; for example "s1 30 120 x" stores s1 as 25.
		string[] array = info.Split(new char[]
		{
			' '
		});
		if (array.Length > 3)
		{
			try
			{
				int value = (int)(100f * float.Parse(array[1]) / float.Parse(array[2]));
				this.onlineStatDic.Add(array[0], value);
			}
			catch (ArgumentException ex)
			{
				LogModule.LogDebug(ex.StackTrace, new object[0]);
			}
		}
	}

	public int GetOnlineStat(string name)
	{
		// Returns -1 when no stats are loaded. When stats exist but the name is missing,
		// TryGetValue sets the result to 0.
		int result = -1;
		if (this.onlineStatDic != null)
		{
			this.onlineStatDic.TryGetValue(name, out result);
		}
		return result;
	}

	private void LoadVersionConfig(string content)
	{
		XMLTag xMLTag = XML.parseAsXML(content);
		// The root name match ignores case. Any other root leaves the existing version list
		// unchanged.
		if (string.Equals(xMLTag.name, "root", StringComparison.OrdinalIgnoreCase))
		{
			this.versionDataList.Clear();
			List<XMLTag> list = new List<XMLTag>();
			list = xMLTag.allInside(this.versionTag);
			if (list.Count > 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					// One entry is added per Version element even if its children are missing,
					// leaving those fields at their defaults. A non-numeric VersionID throws out
					// of this method.
					VersionXmlData versionXmlData = new VersionXmlData();
					XMLTag xMLTag2 = list[i];
					XMLTag xMLTag3 = xMLTag2.inside(this.versionIDTag);
					if (xMLTag3 != null)
					{
						versionXmlData.versionID = Convert.ToInt32(xMLTag3.content);
					}
					XMLTag xMLTag4 = xMLTag2.inside(this.versionNameTag);
					if (xMLTag4 != null)
					{
						versionXmlData.versionName = xMLTag4.content;
					}
					this.versionDataList.Add(versionXmlData);
				}
			}
		}
	}

	/// <summary>
	/// Replaces xmlConfig.xml in streaming assets with the given text, deleting any existing file
	/// first.
	/// </summary>
	private void CreateXML(string content)
	{
		FileInfo fileInfo = new FileInfo(Application.streamingAssetsPath + "/" + "xmlConfig.xml");
		StreamWriter streamWriter;
		if (!fileInfo.Exists)
		{
			streamWriter = fileInfo.CreateText();
		}
		else
		{
			fileInfo.Delete();
			streamWriter = fileInfo.CreateText();
		}
		streamWriter.Write(content);
		streamWriter.Close();
		LogModule.LogDebug("File written.", new object[0]);
	}

	private bool CheckHasFetchedToday()
	{
		// An empty stored timestamp becomes "0". Both stored and current timestamps are shifted
		// back by 14400 before their calendar dates are compared, and both cache files must also
		// exist.
		string timestamp = (!string.IsNullOrEmpty(PlayerPreferenceData.LastServerListFetchTimestamp)) ? (int.Parse(PlayerPreferenceData.LastServerListFetchTimestamp) - 14400).ToString() : "0";
		DateTime dateTime = TimeStamp.StampToDateTime(timestamp);
		DateTime dateTime2 = TimeStamp.StampToDateTime((TimeStamp.GetUtcNowTimeStampLong() - 14400L).ToString());
		return dateTime.Date == dateTime2.Date && FileUtils.IsFileExist(PahtUtils.PersistentDataPath() + "/" + this.strMydomain) && FileUtils.IsFileExist(PahtUtils.PersistentDataPath() + "/" + this.strChsjmydomain);
	}

	private void SaveXmlToLocal(string content, string filename)
	{
		FileUtils.WriteStringToFile(PahtUtils.PersistentDataPath() + "/" + filename, content);
	}
}
