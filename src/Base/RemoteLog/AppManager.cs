/*
 * Holds the app-wide singleton that starts, drives and tears down the app side of a Unity client
 * whose logic runs in native C++ code. It also holds two helpers that send text logs through
 * BuglyAgent as reported exceptions. Initialize must run once before OnAppStart, because startup
 * pushes the network object's indexes and other environment values to C++ as key-value messages.
 * After that, Update runs every frame to pump C++ messages, the network and passport state.
 * ClearWhenAppLogout and OnDestroy disconnect from the server and reset shared managers.
 */
using UnityEngine;
using ProtoBuf.Meta;
using CppInterface;
using CppMsg;
using Network;
using AppLogic;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.ConnectionLog;
using AppLogic.MainScene.Integral;
using Base.RemoteLog;
using AppLogic.MainScene.Login;
using AppLogic.MainScene.Common;
using static AppLogic.AppMainScene;

/// <summary>
/// App单例
/// </summary>
[ExecuteInEditMode]
public class AppManager : Singleton<AppManager>
{

	/// <summary>
	/// Guards Initialize so that a second call returns at once, without creating a second network
	/// object or registering the handlers again.
	/// </summary>
	private bool m_Initialized = false;

    #region GameManagers
    public GUIManager guiManager;
    public NetWorkLogic appNetwork;

    public SafetyNoticeData safetyNoticeData;

    public LoginRecordData loginRecordData;

    public IntegralData integralData;
    #endregion

    #region Property
    /// <summary>
    /// Defaults to true; PushInfoToCpp reports it to C++ as the text "true" or "false" under the
    /// key isDebugBuild.
    /// </summary>
    private bool m_BIsDebug = true;

	public bool IsDebug
	{
		get { return m_BIsDebug; }
		set { m_BIsDebug = value; }
	}

	/// <summary>
	/// 当前运行中场景
	/// </summary>
	public uint RunningScene
	{
		get;
		set;
	}

    private string m_StrDeviceToken = "";

	public string DeviceToken
	{
		get { return m_StrDeviceToken; }
		set { m_StrDeviceToken = value; }
	}
	#endregion

	#region interface
	/// <summary>
	/// Per-frame pump: C++ messages are dispatched first, then the network runs if Initialize has
	/// created it, then passport work is processed.
	/// </summary>
	public void Update()
	{
		MySingleton<CppMsgReceiver>.Instance.OnUpdate();

		if (appNetwork != null)
		{
			appNetwork.Update();
		}

		//处理通行证
		PassportInfoMgr.Instance.OnUpdate();
	}

	/// <summary>
	/// The C++ logic is stopped before the server connection is closed; appNetwork is null-checked
	/// because Initialize may never have run.
	/// </summary>
	public void OnDestroy()
	{
		//cpp游戏逻辑终止
		LogicCppInterface.AppDestory();

		if (appNetwork != null)
		{
			appNetwork.DisconnectServer();
		}
	}
	#endregion

	#region Private method
	public void Initialize()
	{
		if (m_Initialized)
		{
			return;
		}

		m_Initialized = true;

		GameContents.Get().Initialize();

		//通行证
		PassportInfoMgr.Instance.Init();

        // PushInfoToCpp reads the C++ network and encryptor indexes from this object, so it must
        // be created here before OnAppStart is called.
        appNetwork = new NetWorkLogic(true, true, true);

        safetyNoticeData = new SafetyNoticeData();
        safetyNoticeData.LoadData();

        loginRecordData = new LoginRecordData();
        integralData = new IntegralData();

        MsgSecureNotifyHandler.RegisterHandler();
        MsgLoginRecord.RegisterHandler();
        MsgPassportExam.RegisterHandler();
        MsgDialogBoxHandler.RegisterHandler();
        MsgIntegral.RegisterHandler();
        MsgSyndicateInfo.RegisterHandler();
        MsgSynDeviceInfoHandler.RegisterHandler();
        PlayerPreferenceData.Register();
    }

	/// <summary>
	///这是手机端点击图标启动App的入口
	/// </summary>
	public void OnAppStart()
	{
		// C++ start is split into two calls so that the Unity environment values and game info can
		// be pushed between AppStart and AppStart2.
		LogicCppInterface.AppStart();

		PushInfoToCpp();

		GameManager.Instance.PushInfoToCpp();

		LogicCppInterface.AppStart2();
	}

	public void OnConnectToAppServer()
	{
		LogicCppInterface.OnConnectToAppServer();
	}

	public void PlaySceneMusic()
	{
	}


    /// <summary>
	/// 推送一些unity启动信息到cpp
	/// </summary>
	private void PushInfoToCpp()
	{
        // Each key-value pair is sent as its own PushInfoToCpp message, and the same object is
        // refilled between sends.
        CppMsgKeyValuePair kvMsg = new CppMsgKeyValuePair();

        kvMsg.strValue = Base.PahtUtils.PersistentDataPath();
        kvMsg.strKey = "persistentDataPath";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg, CppMsgId.PushInfoToCpp);

        kvMsg.strValue = LogModule.GetLogPath();
        kvMsg.strKey = "logFilePath";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg, CppMsgId.PushInfoToCpp);


        CppMsgKeyValuePair kvMsg2 = new CppMsgKeyValuePair();

        kvMsg2.strValue = IsDebug ? "true" : "false";
        kvMsg2.strKey = "isDebugBuild";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = SystemInfo.deviceModel;
        kvMsg2.strKey = "DeviceName";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        // Sent as "false" on every run; it is not read from the editor state.
        kvMsg2.strValue = "false";
        kvMsg2.strKey = "isUnityEditor";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        // The network's C++ logic index and encryptor indexes are sent as decimal text, so
        // appNetwork must not be null at this point.
        kvMsg2.strValue = string.Format("{0}", appNetwork.CppNetWorkLogicIndex);
        kvMsg2.strKey = "AppNetworkIndex";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = string.Format("{0}", appNetwork.RecvEncryptorIndex);
        kvMsg2.strKey = "AppRecvEncryptorIndex";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = string.Format("{0}", appNetwork.SendEncryptorIndex);
        kvMsg2.strKey = "AppSendEncryptorIndex";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = ResManager.Instance.GetBinVersion();
        kvMsg2.strKey = "BinVersion";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = string.Format("{0}", ResManager.Instance.GetResVersion());
        kvMsg2.strKey = "ResVersion";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = SystemInfo.deviceModel;
        kvMsg2.strKey = "deviceModel";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);

        kvMsg2.strValue = SystemInfo.operatingSystem;
        kvMsg2.strKey = "operatingSystem";
        MySingleton<CppMsgSender>.Instance.Send(kvMsg2, CppMsgId.PushInfoToCpp);
    }

	/// <summary>
	/// 每次app退出登录（手机回主菜单）时做清理操作
	/// </summary>
	public void ClearWhenAppLogout()
	{
		// Disconnects first, then clears passport, exam, remembered-password and integral data,
		// broadcasts Disconnect, and finally sets the bottom panel back to the main game dialog.
		Singleton<AppManager>.Instance.appNetwork.DisconnectServer();
		//清除通行账号列表
		PassportInfoMgr.Instance.ClearInfo();

        PassportExamDataManager.Instance.Clear();

        //清除记住密码状态
        GuiQRCodeLoginDlg.DoWhenLogout();
       
        //清除积分列表信息
        integralData.ClearAll();

        //line断开打log
        MessageHelper.Broadcast(MessageName.Disconnect);

        GuiMainBottomPanel.myGameLastShowPanel = EnumSubDlg.GameMainDlg;
    }
	#endregion
}

//远程打印
namespace Base.RemoteLog
{
    /// <summary>
    /// 游戏登录日志1
    /// </summary>
    public class GameLoginLog : Singleton<GameLoginLog>
    {
        System.Text.StringBuilder strLogInfo = new System.Text.StringBuilder();
        /// <summary>
        /// 添加登录日志信息
        /// </summary>
        public void AddLogInfo(string strInfo)
        {
            // The cap is checked before appending, so entries are dropped only once the buffer
            // already exceeds 1024 characters; a single append can carry it past that.
            if (strLogInfo.Length > 1024)
            {
                return;
            }
           
            strLogInfo.Append(strInfo);   
        }
        /// <summary>
        /// 清除日志信息
        /// </summary>
        public void ClearLogInfo()
        {
            strLogInfo.Length = 0;
        }
        /// <summary>
        /// 上传自动登录流程日志
        /// </summary>
        public void ReportLog()
        {
            // Nothing is reported while the buffer is empty.
            if (strLogInfo.Length == 0)
            {
                return;
            }
            string strPassport = "";
            CppMsgPassportInfo tPassInfo = PassportInfoMgr.Instance.GetCurrPassport();
            if(tPassInfo != null)
            {
                strPassport = tPassInfo.passportName;
            }
            // The current passport name is wrapped in slashes, giving "//" when there is none,
            // before the whole buffer is sent and then cleared.
            strLogInfo.Append(string.Format("/{0}/", strPassport));
            BuglyAgent.ReportException("GameLoginLog", "ConnectGameServerFail", strLogInfo.ToString());
            ClearLogInfo();
        }
    }
    class RemoteLog
    {
        /// <summary>
        /// 远程打印
        /// </summary>
        public static void Report(string strLogInfo)
        {
            // Null or empty text is not reported.
            if (string.IsNullOrEmpty(strLogInfo))
            {
                return;
            }
            BuglyAgent.ReportException("RemoteLog", "RemoteLog", strLogInfo);
        }
    }
}
