/*
 * Reads the emotion icon table from a bundled text asset in Awake and turns each ICON entry into a
 * cached list of atlas sprites. The read callback runs synchronously, so iniParser is ready as
 * soon as Awake returns.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 表情动画资源管理相关
/// 负责从EmotionIco.bytes中取表情帧信息
/// </summary>
public class EmotionResource : MonoBehaviour
{
	public static EmotionResource s_Instance;

	#region 读取EmotionResource
	public IniParser iniParser = null;
	// Use this for initialization
	void Awake()
	{
		s_Instance = this;
		string PATH = "DataConfigs/EmotionIco.bytes";
		ReadFileFromStreamming(PATH,
			delegate(byte[] stream)
			{
				s_Instance.iniParser = new IniParser(PATH, stream);
			});
	}
	#endregion
	public static EmotionResource GetInstance()
	{
		if (s_Instance == null)
		{
			GameObject obj = new GameObject("EmotionResource");
			s_Instance = obj.AddComponent<EmotionResource>();
		}
		return s_Instance;
	}

	private Dictionary<int, List<Sprite>> m_CachSprite = new Dictionary<int, List<Sprite>>();

	/// <summary>
	/// E.g. index 3 reads section ICON3: FrameAmount 2 loads Frame0 and Frame1 as
	/// Textures/Atlas/&lt;name&gt;. Each index is built once and cached. The empty list returned
	/// while iniParser is null is not cached, so a later call tries again.
	/// </summary>
	public List<Sprite> GetEmotionAni(int index)
	{
		if (m_CachSprite.ContainsKey(index))
		{
			return m_CachSprite[index];
		}

		List<Sprite> RetSprite = new List<Sprite>();
		if (iniParser == null)
			return RetSprite;
		string strIconName = "ICON" + index.ToString();
		int nCount = System.Convert.ToInt32(iniParser.GetSetting(strIconName, "FrameAmount"));
		for (int i = 0; i < nCount; ++i)
		{
			string strFramName = iniParser.GetSetting(strIconName, "Frame" + i.ToString());
			Sprite spr = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/" + strFramName);
			RetSprite.Add(spr);
		}

		m_CachSprite.Add(index, RetSprite);
		return RetSprite;
	}

	public void ReadFileFromStreamming(string SourceFile, System.Action<byte[]> action)
	{
		ReadFileFromStream(SourceFile, action);
	}

	//读取文件
	public void ReadFileFromStream(string SourceFile, System.Action<byte[]> action)
	{
		// Logs the path, then hands the asset bytes straight to the callback before returning.
		LogModule.LogDebug("SourceFile = " + SourceFile);
		TextAsset file = ResManager.LoadAsset<TextAsset>(SourceFile);
		action(file.bytes);
		
	}
}
