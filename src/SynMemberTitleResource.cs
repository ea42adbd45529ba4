/*
 * Loads the member title table from a bundled text asset in Awake and answers GetTitle from
 * section type<iTitle>, key <index>, caching each answer in a nested dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 帮派成员称号管理相关
/// 负责从synmembertitle.bytes中取称号信息
/// </summary>
public class SynMemberTitleResource : MonoBehaviour
{
	public static SynMemberTitleResource s_Instance;

	#region 读取SynMemberTitleResource
	public IniParser iniParser = null;
	// Use this for initialization
	void Awake()
	{
		s_Instance = this;
		string PATH = "DataConfigs/synmembertitle.bytes";
		ReadFileFromStreamming(PATH,
			delegate(byte[] stream)
			{
				s_Instance.iniParser = new IniParser(PATH, stream);
			});
	}
	#endregion
	public static SynMemberTitleResource GetInstance()
	{
		if (s_Instance == null)
		{
			GameObject obj = new GameObject("EmotionResource");
			s_Instance = obj.AddComponent<SynMemberTitleResource>();
		}
		return s_Instance;
	}

	private Dictionary<int, Dictionary<int, string>> m_CachedData = new Dictionary<int, Dictionary<int, string>>();
	/// <summary>
	/// E.g. GetTitle(2, 5) reads section type2, key 5 and stores it at [2][5]. An existing inner
	/// dictionary for 2 is reused, and whatever GetSetting returns is cached. While iniParser is
	/// null, nothing is cached and null comes back.
	/// </summary>
	public string GetTitle(int iTitle, int index)
	{
		Dictionary<int,string> value = null;
		string strTitle = null;
		if (m_CachedData.TryGetValue(iTitle, out value) && value.TryGetValue(index, out strTitle))
			return strTitle;

		if (iniParser == null)
			return strTitle;
		string strTitleName = "type" + iTitle;
		strTitle = iniParser.GetSetting(strTitleName, index.ToString());
		if(value == null)
		{
			value =  new Dictionary<int,string>();
		}
		value.Add(index, strTitle);
		m_CachedData[iTitle] = value;
		return strTitle;
	}

	public void ReadFileFromStreamming(string SourceFile, System.Action<byte[]> action)
	{
		ReadFileFromStream(SourceFile, action);
	}

	//读取文件
	public void ReadFileFromStream(string SourceFile, System.Action<byte[]> action)
	{
		LogModule.LogDebug("SynMemberTitleSourceFile = " + SourceFile);
		TextAsset file = ResManager.LoadAsset<TextAsset>(SourceFile);
		// The callback runs before this method returns, so iniParser is set by the end of Awake.
		action(file.bytes);
	}
}
