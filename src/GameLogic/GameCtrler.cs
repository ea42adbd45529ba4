/*
 * Drives the login to a game server and keeps that connection's state. Choosing a server sends a
 * "LoginGame" command to the native side, and the GameLoginResult reply, a list of strings,
 * decides what happens next: connect, ask for a secret token, or show an error. On success it
 * tries m_GameServerPort2 first (stage 0), then m_GameServerPort (stage 1). Once connected it
 * sends the connect message and counts three frames in Update before switching the send encryption
 * code. Login failures, user disconnects and dropped connections all mark the player offline and
 * refresh the main dialog; a dropped connection can reconnect once to the last server.
 */
using UnityEngine;
using Network;
using Network.StructMsg;
using GameLogic;
using CppMsg;
using CppInterface;

namespace GameLogic
{
    /// <summary>
    /// Only one instance is expected: Awake stores itself in m_Instance, and the token window's
    /// callback reads GameServerName through Instance.
    /// </summary>
    public class GameCtrler : MonoBehaviour
    {
        /// <summary>
        /// The IP and both ports come from a successful GameLoginResult reply;
        /// OnConnectServerFinish and OnConnectLost compare them with the network's current IP and
        /// port to ignore events from other connections.
        /// </summary>
        string m_StrGameServerIp = string.Empty;
        string m_StrGameServerName = string.Empty;
        int m_GameServerPort = 0;
        int m_GameServerPort2 = 0;
        /// <summary>
        /// Passed as the last ConnectToServer argument only when the other port is nonzero, so a
        /// timed-out attempt can still fall back; a port with no fallback gets 0 instead.
        /// </summary>
        int m_NConnectGameServerTimeout = 6;
        /// <summary>
        /// 0 while m_GameServerPort2 is being tried and 1 while m_GameServerPort is; each
        /// successful login reply resets it to 0.
        /// </summary>
        int m_NConnectStage = 0;

        /// <summary>
        /// m_UnDwDate is sent in the connect message, and m_UnDwDateForClient is handed to
        /// ChangeSendEncryptCode. Both are cleared to 0 once the code has been switched.
        /// </summary>
        uint m_UnDwDate = 0;
        uint m_UnDwDateForClient = 0;

        /// <summary>
        /// Frames left before the encryption code is switched; 0 means no switch is pending.
        /// </summary>
        int m_nChangeKeyAfterFrameCount = 0;

        /// <summary>
        /// True after the native side replied "needsectoken". Only then is a "10063" reply answered
        /// by reopening the token window instead of showing the general error.
        /// </summary>
        bool m_BCurrNeedSectoken = false;

        #region 单件逻辑
        static GameCtrler m_Instance;                    // 唯一实例
        public static GameCtrler Instance
        {
            get { return m_Instance; }
        }

        public string GameServerName
        {
            get { return m_StrGameServerName; }
            set { m_StrGameServerName = value; }
        }
        #endregion


        #region 实体逻辑
        void Awake()
        {
            // A later instance would overwrite this reference.
            m_Instance = this;
            // Keeps the controller alive across scene loads so its listeners stay registered.
            DontDestroyOnLoad(gameObject);



            MessageHelper.AddListener<string>(MessageName.SelectGameServerFinish, OnGameServerSelected);
            MessageHelper.AddListener<int, bool, string>(MessageName.NetworkConnectServerResult, OnConnectServerFinish);
            MessageHelper.AddListener(MessageName.Disconnect, OnDisconnect);
            MessageHelper.AddListener<int>(MessageName.NetworkConnectLose, OnConnectLost);
            MessageHelper.AddListener<string, string>(MessageName.LoginGameServerFail, OnLoginGameServerFail);

            //连接服务器结果返回
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.GameLoginResult, OnConnectGameServerReqResult);
        }

        void Update()
        {
            // SendConnectGameServerMsg sets the count to 3, so the next three Updates take it to
            // 2, 1 and 0. The switch happens on the third one, after the connect message has gone
            // out.
            if (m_nChangeKeyAfterFrameCount > 0)
            {
                m_nChangeKeyAfterFrameCount--;
                if (m_nChangeKeyAfterFrameCount == 0)
                {
                    Singleton<GameManager>.Instance.gameNetwork.ChangeSendEncryptCode(m_UnDwDateForClient);
                    // Clearing these keeps stale values from being reused by a later login.
                    m_UnDwDate = 0;
                    m_UnDwDateForClient = 0;
                }
            }
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener<string>(MessageName.SelectGameServerFinish, OnGameServerSelected);
            MessageHelper.RemoveListener<int, bool, string>(MessageName.NetworkConnectServerResult, OnConnectServerFinish);

            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.GameLoginResult, OnConnectGameServerReqResult);
        }

        /// <summary>
        /// 服务器列表界面选中服务器
        /// </summary>
        /// <param name="strGameServerName"></param>
        void OnGameServerSelected(string strGameServerName)
        {
            // A new attempt starts with IsDoingLoginGame false and an empty remote login log.
            Singleton<GameManager>.Instance.IsDoingLoginGame = false;
            Singleton<Base.RemoteLog.GameLoginLog>.Instance.ClearLogInfo();
            m_StrGameServerName = strGameServerName;

            // The native side answers with GameLoginResult, which arrives in
            // OnConnectGameServerReqResult.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.Game_GameLoginScene, EnumGuiEventType.Command, new string[] { "LoginGame", strGameServerName });

            // This wait dialog stays up until that reply handler closes it.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10160), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),
                OnWaitConnectGameServerReqTimeOut, 20f, 1.0f);


            // A plain login has no token, so a later "10063" reply takes the general error branch.
            m_BCurrNeedSectoken = false;
        }

        void OnWaitConnectGameServerReqTimeOut(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            
        }

        void OnConnectGameServerReqResult(CppMsgStrInfo msgResult)
        {
            // The wait dialog is closed before any branch, even for an empty or malformed reply.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close();

            // An empty reply is ignored without any message.
            if (msgResult.infos.Count < 1)
                return;

            if (msgResult.infos[0] == "success")
            {
                // A success reply needs indexes 0 to 6, so at least 7 entries; with 6 or fewer it
                // is only logged.
                if (msgResult.infos.Count <= 6)
                {
                    LogModule.Error("cpp return error ConnectGameServerReqResult,count:{0}", msgResult.infos.Count);
                    return;
                }

                {
                    // Layout of a success reply: [1] IP, [2] port, [3] port2, [4] m_UnDwDate, [5]
                    // account id, [6] m_UnDwDateForClient. Each int.Parse or uint.Parse throws if
                    // its entry is not numeric.
                    m_StrGameServerIp = msgResult.infos[1];
                    m_GameServerPort = int.Parse(msgResult.infos[2]);
                    m_GameServerPort2 = int.Parse(msgResult.infos[3]);
                    m_UnDwDate = uint.Parse(msgResult.infos[4]);
                    Singleton<GameManager>.Instance.heroDataPool.HeroAccountId = uint.Parse(msgResult.infos[5]);

                    m_UnDwDateForClient = uint.Parse(msgResult.infos[6]);

                    // Starting again at stage 0 makes port2 the first port tried.
                    m_NConnectStage = 0;
                    ConnectGameServer();
                    return;
                }
            }
            else if (msgResult.infos[0] == "needsectoken")
            {
                // SecretTokenWndCallBack resends the login with the token the user enters.
                m_BCurrNeedSectoken = true;
                Login.GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack);
                return;
            }
            else if (msgResult.infos[0] == "pconline")
            {
                // With at least 3 entries, string 10249 is formatted with infos[1] and infos[2];
                // otherwise it is shown as is.
                if (msgResult.infos.Count >= 3)
                {
                    string strInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10249), msgResult.infos[1], msgResult.infos[2]);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strInfo);
                }
                else
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10249));
                }
                return;
            }
            else if (msgResult.infos[0] == "10063" && m_BCurrNeedSectoken)
            {
                // After the user closes the message, OnEnterErrorCode opens the token window
                // again.
                string strInfo = ND.GET_STR(10232);
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strInfo, OnEnterErrorCode);
            }
            else
            {
                // Every other status, including "10063" without a token request, is shown as
                // translated text. int.Parse then runs on infos[0], after the dialog is shown.
                // Error 17 also broadcasts RefetchList.
                string strInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10161), Login.TranslateLoginGameErrorCode.TransLGErrorCode(msgResult.infos[0]));
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strInfo);

                int errorId = int.Parse(msgResult.infos[0]);
                if (errorId == 17)
                {
                    MessageHelper.Broadcast(MessageName.RefetchList);
                }
            }
        }

        /// <summary>
        /// Reopens the token window whatever button closed the dialog.
        /// </summary>
        void OnEnterErrorCode(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            Login.GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack);
        }

        /// <summary>
        /// An empty token, such as the "" sent by the window's Return button or its countdown, does
        /// nothing. Otherwise the login is resent with the server name and token, and
        /// m_BCurrNeedSectoken stays true.
        /// </summary>
        public void SecretTokenWndCallBack(string strSecretToken)
        {
            if (!string.IsNullOrEmpty(strSecretToken))
            {
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.Game_GameLoginScene, EnumGuiEventType.Command, new string[] { "LoginGame", Instance.GameServerName, strSecretToken });
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10160), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),
                     null, 20f, 1.0f);
            }
        }
         
        /// <summary>
        /// Chooses the port for the current stage. If port2 is 0, stage 0 moves straight to stage
        /// 1. If both ports are 0, stage 1 reports a failure without connecting. Example: port2 =
        /// 0, port = 5000 gives stage 0, then stage 1, then a connect to 5000 with timeout 0.
        /// </summary>
        void ConnectGameServer()
        {
            if (0 == m_NConnectStage)
            {
                if (m_GameServerPort2 != 0)
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10162), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),
                        null, 20f, 1.0f);
                    Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo("Connect with port2:" + m_GameServerPort2);
                    LogModule.LogDebug("Connect with port2:" + m_GameServerPort2);
                    // The timeout is only set when m_GameServerPort can still be tried after this
                    // attempt.
                    int nTimeOut = m_GameServerPort == 0 ? 0 : m_NConnectGameServerTimeout;
                    Singleton<GameManager>.Instance.gameNetwork.ConnectToServer(m_StrGameServerIp, m_GameServerPort2, 500, nTimeOut);
                }
                else
                {
                    // Recursion happens at most once, because stage 1 never calls back into
                    // itself.
                    m_NConnectStage = 1;
                    ConnectGameServer();
                }

            }
            else
            {
                if (m_GameServerPort != 0)
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10162), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),
                        null, 20f, 1.0f);
                    Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo("Connect with port:" + m_GameServerPort);
                    LogModule.LogDebug("Connect with port:" + m_GameServerPort);
                    int nTimeOut = m_GameServerPort2 == 0 ? 0 : m_NConnectGameServerTimeout;
                    Singleton<GameManager>.Instance.gameNetwork.ConnectToServer(m_StrGameServerIp, m_GameServerPort, 500, nTimeOut);
                }
                else
                {
                    if (m_GameServerPort2 == 0)
                    {
                        // The failure goes through OnConnectServerFinish. Because stage is 1 and
                        // m_GameServerPort is 0, its port check is skipped and the failure dialog
                        // is shown.
                        OnConnectServerFinish(Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex, false, "port2 and port all 0");
                    }
                    else
                    {
                        OnConnectServerFinish(Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex, false, "port2 connect fail and port is 0");
                    }
                }

            }
        }

        /// <summary>
        /// 建立连接
        /// </summary>
        /// <param name="nNetworkIndex"></param>
        /// <param name="bSuccess"></param>
        /// <param name="result"></param>
        public void OnConnectServerFinish(int nNetworkIndex, bool bSuccess, string result)
        {
            //比较逻辑连接Id
            if (Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex != nNetworkIndex || Singleton<GameManager>.Instance.gameNetwork.GetIp() != m_StrGameServerIp)
            {
                // Ignores results for another logical connection or another IP.
                return;
            }

            // The port must match the current stage's port, so a late result from stage 0 is
            // ignored once stage 1 has begun; a stage-1 port of 0 is the failure ConnectGameServer
            // reports itself.
            if ((m_NConnectStage == 0 && Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort2) ||
                (m_NConnectStage == 1 && m_GameServerPort != 0 && Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort))
                return;


            // Closes the "connecting" wait dialog before the login message opens its own.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close();

            // Success needs both the reported flag and the network's own IsConnected.
            if (bSuccess && Singleton<GameManager>.Instance.gameNetwork.IsConnected())
            {
                //连接成功
                SendConnectGameServerMsg();
            }
            else
            {
                //连接不成功
                if (0 == m_NConnectStage)
                {
                    // A stage 0 failure falls back to stage 1. That stage either connects on
                    // m_GameServerPort or reports a failure that comes back here at stage 1.
                    m_NConnectStage = 1;
                    ConnectGameServer();
                    return;
                }

                // Final failure: shows string 10163, then logs the IP, port and reason and reports
                // the remote log.
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10163));

                string strConnectFailTip = "ConnectGameServer Fail, ip:" + Singleton<GameManager>.Instance.gameNetwork.GetIp()
                                            + " Port:" + Singleton<GameManager>.Instance.gameNetwork.GetPort() + " Reason:" + result;
                Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo(strConnectFailTip);
                Singleton<Base.RemoteLog.GameLoginLog>.Instance.ReportLog();
                LogModule.LogDebug(strConnectFailTip);
            }
        }

        /// <summary>
        /// Matches the reason without regard to case; unknown reasons are shown as the raw strInfo.
        /// </summary>
        void OnLoginGameServerFail(string strInfo, string strAppendInfo)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close();

            Singleton<Base.RemoteLog.GameLoginLog>.Instance.ClearLogInfo();

            string strInfoLow = strInfo.ToLower();
            
            if (strInfoLow == "new_role")
            {
                ND.ShowOk(10170);
            }
            else if (strInfoLow == "ip")
            {
                // Shows string 10310 together with strAppendInfo.
                ND.ShowOk(ND.GET_STR(10310), strAppendInfo);
            }
            else if (strInfoLow == "chgpwd")
            {
                ND.ShowOk(10311);
            }
            else if (strInfoLow == "freeze")
            {
                ND.ShowOk(10312);
            }
            else if (strInfoLow.ToLower() == "suskickout")
            {
                ND.ShowOk(10313);
            }
            else
            {
                ND.ShowOk(strInfo);
            }

            // Reconnect and online state are cleared before disconnecting, so OnConnectLost, which
            // only acts while OnLineState is true, neither reconnects nor shows its message.
            Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = false;
            Singleton<GameManager>.Instance.OnLineState = false;
            if (null != Singleton<GameManager>.Instance && null != Singleton<GameManager>.Instance.gameNetwork)
            {
                Singleton<GameManager>.Instance.gameNetwork.DisconnectServer();
            }

            // The main dialog is refreshed only when no connect message is pending, and the flag
            // is then cleared in both cases.
            if (!Singleton<GameManager>.Instance.IsDoingLoginGame)
            {
                ReflashGameMainDlg();
            }
            Singleton<GameManager>.Instance.IsDoingLoginGame = false;
        }

        /// <summary>
        /// LogicGameServer连接成功后向服务器发送的登录信息
        /// </summary>
        void SendConnectGameServerMsg()
        {
            // If this wait runs out, OnConnectGameServerMsgTimeOut logs it and reports the remote
            // log.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10166), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),
                        OnConnectGameServerMsgTimeOut, 20f, 1.0f);

            // Sends the account id and m_UnDwDate that were parsed from the success reply.
            MsgConnect.SendConnectGameServerMsg(Singleton<GameManager>.Instance.heroDataPool.HeroAccountId, m_UnDwDate);
            Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo("/Send Connect Game Msg/");
            // While this is true, OnLoginGameServerFail skips refreshing the main dialog.
            Singleton<GameManager>.Instance.IsDoingLoginGame = true;

            // Update switches the encryption code three frames from now.
            m_nChangeKeyAfterFrameCount = 3;
        }

        void OnConnectGameServerMsgTimeOut(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo("/ConnectGameServerMsg TimeOut/");
            Singleton<Base.RemoteLog.GameLoginLog>.Instance.ReportLog();
        }

        #region 销毁连接
        void OnDisconnect()
        {
            // Reconnect is turned off first, so losing this connection does not trigger the
            // automatic reconnect.
            Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = false;
            MsgAction.RequestLogout((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId);

            if (null != Singleton<GameManager>.Instance && null != Singleton<GameManager>.Instance.gameNetwork)
            {
                Singleton<GameManager>.Instance.gameNetwork.DisconnectServer();
            }

            Singleton<GameManager>.Instance.OnLineState = false;
            ReflashGameMainDlg();
        }

        //断开连接
        public void OnConnectLost(int nNetworkIndex)
        {
            //比较逻辑连接Id
            if ((Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex != nNetworkIndex) ||
                (Singleton<GameManager>.Instance.gameNetwork.GetIp() != m_StrGameServerIp) ||
                (Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort && Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort2))
            {
                // The event is ignored unless its index and IP match and its port is one of the
                // two stored ports.
                return;
            }

            LogModule.LogDebug("Game Connect Lost");


            // Only a connection that was online counts; a drop while OnLineState is false is
            // ignored here.
            if (Singleton<GameManager>.Instance.OnLineState)
            {
                Singleton<GameManager>.Instance.OnLineState = false;
                ReflashGameMainDlg();

                bool bNeedReconnect = false;


                // Reconnects once through OnGameServerSelected, using lastServerScrollerData.name.
                // The flag is cleared even if there is no last server.
                if (Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect)
                {
                    if (null != Singleton<GameManager>.Instance.lastServerScrollerData)
                    {
                        LogModule.LogDebug("Do reconnect");
                        OnGameServerSelected(Singleton<GameManager>.Instance.lastServerScrollerData.name);
                        bNeedReconnect = true;
                    }
                    LogModule.LogDebug("Disable IsNeedReconnectWhenDisconnect after reconnect");
                    Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = false;
                }

                // Without a reconnect, the player sees string 20008 and any wait dialog is closed.
                if (!bNeedReconnect)
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(20008));
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close();
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Only when CurrShowDlg's integer value is above 20 does this re-Init GameMainDlg if it is
        /// showing, or show it otherwise. GameManager's information and the social interface are
        /// reset in every case.
        /// </summary>
        private void ReflashGameMainDlg()
        {
            if ((int)AppLogic.AppMainScene.CurrShowDlg > 20)
            {
                if (AppLogic.AppMainScene.CurrShowDlg == AppLogic.AppMainScene.EnumSubDlg.GameMainDlg)
                {
                    GUIBaseWindow window = AppLogic.AppMainScene.GetDlg(AppLogic.AppMainScene.EnumSubDlg.GameMainDlg);
                    if (null != window)
                    {
                        window.Init(null, false);
                    }
                }
                else
                {
                    AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameMainDlg);
                }
            }

            Singleton<GameManager>.Instance.ResetInformations();
            
            SocialViewCtrler.ResetInterface();
        }
    }
}
