/*
 * Holds a download URL template per target platform name and expands its $(Name) placeholders into
 * Unity paths or the platform name when a URL is requested.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Base;

public class BundleUrlInfo
{
	public Dictionary<string, string> downloadUrls;

	public BundleUrlInfo()
	{
		// Keys must match TargetPlatform.ToString(); any platform missing here makes the lookup
		// below throw KeyNotFoundException.
		downloadUrls = new Dictionary<string, string>
		{
			{"StandaloneWindows", ""},
			{"Android", ""},
			{"iOS", ""},
		};
	}

	public string GetInterpretedDownloadUrl(ResManager.TargetPlatform platform)
	{
		return InterpretPath(downloadUrls[platform.ToString()], platform);
	}

	public static string InterpretPath(string origPath, ResManager.TargetPlatform platform)
	{
		MatchCollection mc = Regex.Matches(origPath, @"\$\((\w+)\)");
		foreach (Match ma in mc)
		{
			string varStr = ma.Groups[1].Value;
			// Replace swaps every copy, so "$(Platform)/$(Platform)" on Android becomes
			// "Android/Android" on the first match.
			origPath = origPath.Replace("$(" + varStr + ")", EnvVarToString(varStr, platform));
		}
		return origPath;
	}

	static string EnvVarToString(string varString, ResManager.TargetPlatform platform)
	{
		switch (varString)
		{
			case "DataPath":
				return Application.dataPath;
			case "PersistentDataPath":
				return PahtUtils.PersistentDataPath();
			case "StreamingAssetsPath":
				return Application.streamingAssetsPath;
			case "Platform":
				return platform.ToString();
		}

		// An unknown name is logged and removed from the path.
		Debug.LogError("Cannot solve enviroment var " + varString);
		return "";
    }
}
