/*
 * Connects the app to a box server and handles what comes back. The server address and port load
 * lazily: a debug build reads them from a persistent-data ini file, and other builds read them
 * from a bundled text asset. Awake publishes the static instance, keeps the object alive across
 * scene loads and registers three handlers. DoConnect starts a connection and sets the logging-in
 * flag. A network-level result reaches OnConnectServerFinish; on success, the native side's reply
 * later arrives in OnConBoxServResult. That flag is the shared state that blocks repeated connects
 * until a failure or a reply clears it.
 */
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System; 
using UnityEngine;
using MyGUI.CommonDlg;


namespace AppLogic
{
	internal class GUIConnectServer : MonoBehaviour
	{
		/// <summary>
		/// An empty value means not loaded yet, so every read while it is empty retries the file
		/// load.
		/// </summary>
		private string m_StrMyBoxServerIp2 = string.Empty;
		/// <summary>
		/// Zero means not loaded. Both getters call the same loader, which fills both fields, so
		/// reading either one can populate the other.
		/// </summary>
		private int m_NMyBoxServerPort2;
		/// <summary>
		/// Set by DoConnect. Cleared by a network failure in OnConnectServerFinish or by any reply
		/// in OnConBoxServResult.
		/// </summary>
		private bool m_BIsLogining = false;

		public string MyBoxServerIp
		{
			get
			{
				if (string.IsNullOrEmpty(m_StrMyBoxServerIp2))
				{
					LoadBoxserverInfoFromFile();
				}
				return m_StrMyBoxServerIp2;
			}
			set
			{
				m_StrMyBoxServerIp2 = value;
			}
		}
		public int MyBoxServerPort
		{
			get
			{
				if (m_NMyBoxServerPort2 == 0)
				{
					LoadBoxserverInfoFromFile();
				}
				return m_NMyBoxServerPort2;
			}
			set
			{
				m_NMyBoxServerPort2 = value;
			}
		}

		public bool IsLogining { get { return m_BIsLogining; } }
		protected void Awake()
		{
			// Instance stays null until this Awake runs. DontDestroyOnLoad keeps the registered
			// listeners alive through scene changes.
			connectServerDlg = this;
            GameObject.DontDestroyOnLoad(gameObject);
			MessageHelper.AddListener<int, bool, string>(MessageName.NetworkConnectServerResult, OnConnectServerFinish);
			MessageHelper.AddListener<int>(MessageName.NetworkConnectLose, OnConnectLost);
			MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>((int)CppInterface.CppMsgId.ConBoxServResult, OnConBoxServResult);
		}

		void LoadBoxserverInfoFromFile()
		{
			// Debug builds expect the ip on the first line and the port on the second.
			if (Singleton<AppManager>.Instance.IsDebug)
			{  
				string strHostPath = Base.PahtUtils.PersistentDataPath() + "/" + "BoxServer.ini";
				ArrayList list = null;
				if (FileUtils.IsFileExist(strHostPath) && FileUtils.ReadStringFromFile(strHostPath, ref list))
				{
					if (list != null && list.Count >= 2)
					{
						m_StrMyBoxServerIp2 = list[0] as string;
						string strTmp = list[1] as string;
						if (strTmp != null)
						{
							// int.Parse throws on a non-numeric port, and this branch has no try,
							// so the exception reaches whoever read the property.
							m_NMyBoxServerPort2 = int.Parse(strTmp);
						}
					}
				}
			}
			else
			{
				string strConfigFile = "DataConfigs/BoxServer.bytes";
				try
				{
					TextAsset txt = ResManager.LoadAsset<TextAsset>(strConfigFile);
					if (txt != null)
					{
						if (txt.bytes != null)
						{

							string stringPlist = Encoding.UTF8.GetString(txt.bytes);

							LogModule.LogDebug("BoxServer:{0} Port:{1}", m_StrMyBoxServerIp2, m_NMyBoxServerPort2);

							// The split is capped at three parts. For example,
							// "host\r\n8000\r\nrest" gives "host", "8000" and "rest". Text without
							// CRLF line breaks yields one part and falls to the else branch.
							string[] strArray = stringPlist.Split(new string[] { "\r\n" }, 3, StringSplitOptions.None);
							if (strArray.Length >= 2)
							{
								m_StrMyBoxServerIp2 = strArray[0];
								m_NMyBoxServerPort2 = int.Parse(strArray[1]);
								LogModule.Info("BoxServer:{0} Port:{1}", m_StrMyBoxServerIp2, m_NMyBoxServerPort2);
							}
							else
							{
								LogModule.Error("DataConfigs/BoxServer.bytes not exist");
							}

						}


					}
				}
				catch
				(Exception ex)
				{
					LogModule.Error("LoadBoxserverInfoFromFile Except:{0}, track:{1}", ex.ToString(), ex.StackTrace);
				}
			}


		}

		private static GUIConnectServer connectServerDlg;

		public static GUIConnectServer Instance
		{
			get
			{
				return connectServerDlg;
			}
		}
	
		public void DoConnect()
		{
			// Allows only one connection attempt at a time.
			if (IsLogining)
			{
				return;
			}

			Singleton<AppManager>.Instance.appNetwork.ConnectToServer(MyBoxServerIp, MyBoxServerPort, 500, 6);
			m_BIsLogining = true;
		}

		
    	
		public void OnConnectServerFinish(int nNetworkIndex, bool bSuccess, string result)
		{
			// The event fires for any network connection, so only a result whose index, ip and
			// port all match the box server is handled.
			if (Singleton<AppManager>.Instance.appNetwork.CppNetWorkLogicIndex == nNetworkIndex && Singleton<AppManager>.Instance.appNetwork.GetIp() == MyBoxServerIp && Singleton<AppManager>.Instance.appNetwork.GetPort() == MyBoxServerPort)
			{
				if (bSuccess)
				{
					// The flag stays set here; it is cleared only when the native reply reaches
					// OnConBoxServResult.
					CppInterface.LogicCppInterface.OnConnectToAppServer();
				}
				else
				{

					GuiCommonDlg.Instance.dlgWait.Close(true);
					m_BIsLogining = false;
					//连接不成功原因有服务器自己挂或者客服端网络不通
					//检测后者
					try
					{
						// Backup data is cleared on every failure; SendBackUp runs only after a
						// successful reply.
						Singleton<AppManager>.Instance.appNetwork.ClearBackUp();
						// No local network shows a dialog whose Ok opens system settings. A
						// reachable network only shows a two-second tip.
						if (Application.internetReachability == NetworkReachability.NotReachable)
						{
							//弹出对话框提示用户设置网络环境
							LogModule.LogDebug("OnConnectServerFinish Local Network unvalid");
							GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(10259),DoWhenNetworkClose
							, "", Singleton<GameContents>.Get().strDefConfig.GetStrById(10253), Singleton<GameContents>.Get().strDefConfig.GetStrById(10254));
					
						}
						else
						{
							LogModule.LogDebug("OnConnectServerFinish Local Network valid");
							
							GuiCommonDlg.Instance.dlgWait.Close(false);
							GuiCommonDlg.Instance.dlgTip.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(10010), 2f);
							
						}
					}
					catch (Exception e)
					{
						LogModule.LogDebug("OnConnectServerFinish Exception:"+e.ToString());
						// Logs the exception and then rethrows it to the event caller.
						throw;
					}
					
				}

			}
		}

		void DoWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				CppInterface.CppInfoGetter.OpenSystemSetDlg();
			}
		}

		public void OnConnectLost(int nNetworkIndex)
		{
			if (Singleton<AppManager>.Instance.appNetwork.CppNetWorkLogicIndex == nNetworkIndex && Singleton<AppManager>.Instance.appNetwork.GetIp() == MyBoxServerIp)
			{
				int nPort = Singleton<AppManager>.Instance.appNetwork.GetPort();
				if (nPort == MyBoxServerPort)
				{
					
				}
			}
		}

		public void OnConBoxServResult(CppMsg.CppMsgStrInfo msg)
		{
			// Cleared before any checks, so every reply, including an empty or error one, permits
			// another DoConnect.
			m_BIsLogining = false;

			if (msg.infos.Count >= 1)
			{
				if (msg.infos[0] == "success")
				{
					Singleton<AppManager>.Instance.appNetwork.SendBackUp();//发送后备信息
					//先尝试自动登陆
					if (msg.infos.Count >= 2 && msg.infos[1] == "AutoLogin")
					{
						CppMsg.CppMsgKeyValuePair needsz = new CppMsg.CppMsgKeyValuePair();
						needsz.strValue = string.Format("{0}", Singleton<AppManager>.Instance.DeviceToken);
						needsz.strKey = "DeviceToken";
						MySingleton<CppInterface.CppMsgSender>.Instance.Send(needsz, CppInterface.CppMsgId.PushInfoToCpp);
						LogModule.LogDebug("自动登录发送 DeviceToken{0}", Singleton<AppManager>.Instance.DeviceToken);
					}
					
				}
				else if (msg.infos[0] == "needupdate")
				{
					Singleton<AppManager>.Instance.appNetwork.ClearBackUp();
					GuiCommonDlg.Instance.dlgWait.Close(false);
					// Ok runs a version check; any other answer quits the application.
					GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(10305), OnNeedUpdate,
						"", ND.GET_STR(10306), ND.GET_STR(10307));

					return;
				}
				else
				{
					Singleton<AppManager>.Instance.appNetwork.ClearBackUp();
					string errinfo;
					// Prefers the server's own error text and otherwise translates the code in the
					// first entry.
					if (msg.infos.Count >= 2 && msg.infos[1] != string.Empty && msg.infos[1] != "")
						errinfo = msg.infos[1];
					else
						errinfo = AppLogic.MainScene.LoginErrorCodeTranslate.TranslateLoginErrorCode(msg.infos[0]);
					GuiCommonDlg.Instance.dlgWait.Close(false);

					// The error dialog is skipped while either login dialog is showing.
					if (AppMainScene.CurrShowDlg != AppMainScene.EnumSubDlg.LoginDlg
					&& AppMainScene.CurrShowDlg != AppMainScene.EnumSubDlg.LoginDlg2)
					{
						GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById(10009), errinfo),
							OnAutoConnectFail, "", 0);
					}
					
					
				}


			}

		}

		void OnNeedUpdate(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				PackageManager.Instance.CheckVersion();
			}
			else
			{
				Application.Quit();
			}
		}
		void OnAutoConnectFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			LogModule.LogDebug("======================Enter AppMain Scene At OnAutoConnectFail");
			// Any result of the error dialog refreshes the main scene.
			AppMainScene.Reflash();
		}

	}

}
