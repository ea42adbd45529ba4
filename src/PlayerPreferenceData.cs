/*
 * Static wrappers over Unity PlayerPrefs for login and display settings, plus a bridge that lets
 * the native layer save and read string values by key. Every setter saves to disk right after
 * writing. Register must be called to hook the two native messages; values cross that bridge as
 * UTF-16 bytes in both directions.
 */
using UnityEngine;
using System;
using CppMsg;
using CppInterface;
using Network;

public class PlayerPreferenceData {
	public static int DefalutInt = -1;

	private static string keyAccount = "UserAccount";
	public static string LastAccount {
		get{
			return PlayerPrefs.GetString(keyAccount, null);
		}
		set {
			PlayerPrefs.SetString(keyAccount, value);
			PlayerPrefs.Save ();
		}
	}

	private static string keyAppFirstRun = "AppFirstRun";
	public static bool IsAppFirstRun {
		get{
			// A missing key reads as 1, so the app reports a first run until false is stored.
			return PlayerPrefs.GetInt (keyAppFirstRun, 1) > 0;
		}
		set {
			PlayerPrefs.SetInt (keyAppFirstRun, (value ? 1 : 0));
			PlayerPrefs.Save ();
		}
	}

	private static string keySystemHideOtherPlayer = "SystemHideOtherPlayer";
	public static int SystemShowOtherPlayerCount {
		get{
			// Stored under the SystemHideOtherPlayer key and read as 30 when never set.
			return PlayerPrefs.GetInt (keySystemHideOtherPlayer, 30);
		}
		set {
			PlayerPrefs.SetInt (keySystemHideOtherPlayer, value);
			PlayerPrefs.Save ();
		}
	}

	private static string keyConnectionLogLastUpdate = "ConnLogLastUpdate";
	public static string ConnectionLogLastUpdateDate {
		get{
			// When nothing is stored, the getter returns the current local time formatted as
			// yyyy-MM-dd HH:mm:ss, without saving it.
			return PlayerPrefs.GetString (keyConnectionLogLastUpdate, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		}
		set {
			PlayerPrefs.SetString (keyConnectionLogLastUpdate, value);
			PlayerPrefs.Save ();
		}
	}
  
	private static String keyLastPassportSafetyCheckTimestamp = "LastPassportSafetyCheckTimestamp";
	public static string LastPassportSafetyCheckTimestamp {
		get{
			return PlayerPrefs.GetString (keyLastPassportSafetyCheckTimestamp);
		}
		set {
			PlayerPrefs.SetString (keyLastPassportSafetyCheckTimestamp, value);
			PlayerPrefs.Save ();
		}
	}



   
	private static string keyLastServerListFetchTimestamp = "LastServerListFetchTimestamp";
	public static string LastServerListFetchTimestamp {
		get{
			return PlayerPrefs.GetString (keyLastServerListFetchTimestamp);
		}
		set {
			PlayerPrefs.SetString (keyLastServerListFetchTimestamp, value);
			PlayerPrefs.Save ();
		}
	}

    private static string keyHaveShownLoginLockInstruction = "HaveShownLoginLockInstruction";
    public static int HaveShownLoginLockInstruction
    {
        get
        {
            return PlayerPrefs.GetInt(keyHaveShownLoginLockInstruction, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyHaveShownLoginLockInstruction, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Deletes every PlayerPrefs key in the application, not only the keys named in this class.
    /// </summary>
    public static void Reset()
	{
		PlayerPrefs.DeleteAll ();
	}
    public static void Register()
    {
        CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgKeyBytesPair>((ushort)CppMsgId.SaveInfoToPlayerPrefs, RecvSaveReq);
        CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((ushort)CppMsgId.GetInfoFromPlayerPrefs, GetInfo);
    }
    /// <summary>
    /// Decodes the bytes as UTF-16 little-endian text and stores the result under the message key,
    /// replacing any earlier value.
    /// </summary>
    public static void RecvSaveReq(CppMsg.CppMsgKeyBytesPair info)
    {
        string temp  = System.Text.Encoding.Unicode.GetString(info.bytesValue);
        PlayerPrefs.SetString(info.strKey , temp);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Reads the value stored under the first requested key and sends it back under that same key
    /// as UTF-16 bytes. Any further keys are ignored, and an empty list sends nothing.
    /// </summary>
    public static void GetInfo(CppMsgStrInfo info)
    {
        if (info.infos.Count >= 1)
        {
            CppMsgKeyBytesPair pKV = new CppMsgKeyBytesPair();
            string  tt=PlayerPrefs.GetString(info.infos[0]);
            pKV.bytesValue = System.Text.Encoding.Unicode.GetBytes(tt);
            pKV.strKey = info.infos[0];
            CppMsgSender.Instance.Send(pKV, CppMsgId.PushInfoToCpp2);
        }
	}

}
