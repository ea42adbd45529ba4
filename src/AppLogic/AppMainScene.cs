/*
 * Manages the panels of the app's main scene through two enum-indexed tables, one for scene panels
 * and one for shared common panels that sit on a separate canvas. Each table pairs prefab paths
 * with window instances that are created only when first needed. Static entry points find the
 * scene object once, cache it, and forward to instance methods. Those methods load the prefab,
 * call Leave on the other visible panels, activate the requested one, record where it returns to
 * and Init it. Static fields track the panel showing in each table, and OnStart hides both and
 * resets them. Native messages registered in OnAwake and removed on destroy drive startup, login,
 * logout and verification-code results.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using MyGUI.CommonDlg;
using CppInterface;
using CppMsg;
using Network;
using AppLogic.MainScene;
using AppLogic.MainScene.Common;
namespace AppLogic
{
    public class AppMainScene : AppSceneBase
    {
        /// <summary>
        /// Each value is an index into both m_ArrSubDlgPrefebPaths and m_ArrSubDlgs, and MaxIndex
        /// (31) sizes those arrays and also stands for "no panel shown". Values 17 to 20 and
        /// GameMyZone (29) get no path in InitSubDlgConfig.
        /// </summary>
        public enum EnumSubDlg
        {
            LoginDlg = 0,
            AppMainDlg = 1,
            PassportListDlg = 2,
            AddPassportDlg = 3,
            AddPassportVeriCodeDlg = 4,
            PassportUnBindDlg = 5,
            LoginDlg2 = 6,
            AppLoginLockDlg = 7,
            QRCodeLoginDlg = 8,
            QRCodeLoginConfirmDlg = 9,
            ConnectionLogDlg = 10,
            SecretLockDlg = 11,
            AppSafetyCheckDlg = 12,
            SecretToolMainDlg = 13,
            InfoDlg = 14,
            ScoreMall = 15,
            MyScore = 16,
            GameDlgBegin = 20,
            GameChooseServerVersion = 21,
            GameChooseServerSection = 22,
            GameChooseServer = 23,
            GameMainDlg = 24,
            GameSocialDlg = 25,
            GameMonsterMergeDlg = 26,
            GameBackPackageDlg = 27,
            GameChatDlg = 28,
            GameMyZone = 29,
            GameMonsterPackage = 30,
            MaxIndex = 31,
        }
        /// <summary>
        /// 应用需要用到的公用Dlg集中管理
        /// </summary>
        public enum EnumSubDlgAppCommon
        {
            /// <summary>
            /// Numbering starts at 1, so slot 0 of both common arrays is never assigned.
            /// CloseWhenReturn (7) has no prefab path, and MaxIndex (8) sizes the arrays and means
            /// "no common panel shown".
            /// </summary>
            SafetyNoticeDlg = 1,        //信安公告窗体
            NoticeInfoDlg = 2,          //信安公告详情
            WebView = 3,                //测试
            SettingsDlg = 4,            //设置
            InstructionsDlg = 5,        //使用说明
            SecretTokenWnd = 6,         //私密码
            CloseWhenReturn = 7,        //点击返回时关闭
            MaxIndex = 8,
        }
        /// <summary>
        /// Holds one prefab path per EnumSubDlg value. It stays null until InitSubDlgConfig runs in
        /// OnAwake.
        /// </summary>
        private string[] m_ArrSubDlgPrefebPaths = null;
        /// <summary>
        /// Filled lazily by LoadDlgPrefeb. A null slot means the panel has not been instantiated
        /// yet, so the next show of that panel tries the load again.
        /// </summary>
        private GUIBaseWindow[] m_ArrSubDlgs = null;
        private string[] m_ArrSubDlgPrefebPathsAppCommon = null;
        private GUIBaseWindow[] m_ArrSubDlgsAppCommon = null;
        /// <summary>
        /// Static, so the value outlives a scene instance; OnStart hides this panel and resets the
        /// field to MaxIndex. ShowSubDlg compares against it to skip re-showing the panel already
        /// visible.
        /// </summary>
        private static EnumSubDlg currShowDlg = EnumSubDlg.MaxIndex;
        public static EnumSubDlg CurrShowDlg
        {
            get
            {
                return currShowDlg;
            }
        }
        /// <summary>
        /// Must run before any show or get call, because those index these arrays directly.
        /// </summary>
        private void InitSubDlgConfig()
        {
            m_ArrSubDlgPrefebPaths = new string[(int)EnumSubDlg.MaxIndex];
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.LoginDlg] = "Prefab/GUI/AppMainScene/LoginDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AppMainDlg] = "Prefab/GUI/AppMainScene/AppMainDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.PassportListDlg] = "Prefab/GUI/AppMainScene/Passport/PassportListDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AddPassportDlg] = "Prefab/GUI/AppMainScene/Passport/AddPassportDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AddPassportVeriCodeDlg] = "Prefab/GUI/AppMainScene/Passport/AddPassportVeriCodeDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.PassportUnBindDlg] = "Prefab/GUI/AppMainScene/Passport/PassportUnBindtDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.LoginDlg2] = "Prefab/GUI/AppMainScene/LoginDlg2.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.SecretLockDlg] = "Prefab/GUI/AppMainScene/SecretTools/SecureLockDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AppLoginLockDlg] = "Prefab/GUI/AppMainScene/AppLoginLock/AppLoginLockDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.QRCodeLoginDlg] = "Prefab/GUI/AppMainScene/AppQRCodeLogin/QRCodeLoginDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.QRCodeLoginConfirmDlg] = "Prefab/GUI/AppMainScene/AppQRCodeLogin/QRCodeLoginConfirm.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.ConnectionLogDlg] = "Prefab/GUI/AppMainScene/AppConnectionLog/ConnectionLogDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AppSafetyCheckDlg] = "Prefab/GUI/AppMainScene/AppSafetyCheck/AppSafetyCheckDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.SecretToolMainDlg] = "Prefab/GUI/AppMainScene/SecretTools/SecretToolMainDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.InfoDlg] = "Prefab/GUI/AppMainScene/Info/InfoDlg.prefab"; 
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.ScoreMall] = "Prefab/GUI/ScoreMall/ScoreMall.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.MyScore] = "Prefab/GUI/ScoreMall/MyScore.prefab";
            //GameDlg In AppMainScene
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChooseServerVersion] = "Prefab/GUI/ServerDialog/ChooseVersionView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChooseServerSection] = "Prefab/GUI/ServerDialog/ChooseSectionView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChooseServer] = "Prefab/GUI/ServerDialog/ChooseServerView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMainDlg] = "Prefab/GUI/GameMain/GameMain.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameSocialDlg] = "Prefab/GUI/SocialView/SocialView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMonsterMergeDlg] = "Prefab/GUI/MonsterMerge/MonsterMergeDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameBackPackageDlg] = "Prefab/GUI/Package/BackPackage.prefab";  //Add GameBackPackageDlg
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChatDlg] = "Prefab/GUI/ChatPanel.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMonsterPackage] = "Prefab/GUI/MonsterBackpackAndRepository/MonsterPackageMain.prefab";


            // Has the same length as the path array, so slot i in both refers to the same panel.
            m_ArrSubDlgs = new GUIBaseWindow[(int)EnumSubDlg.MaxIndex];

            // AppMainScene公用的SubDlg
            m_ArrSubDlgPrefebPathsAppCommon = new string[(int)EnumSubDlgAppCommon.MaxIndex];
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SafetyNoticeDlg] = "Prefab/GUI/SafetyNoticeDlg/SafetyNoticeDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.NoticeInfoDlg] = "Prefab/GUI/SafetyNoticeDlg/NoticeInfoDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.WebView] = "Prefab/GUI/WebViewDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SettingsDlg] = "Prefab/GUI/AppMainScene/AppSettings/SettingsDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.InstructionsDlg] = "Prefab/GUI/AppMainScene/InstructionsDlg/InstructionsDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SecretTokenWnd] = "Prefab/GUI/AppMainScene/SecretTokenWnd.prefab";
            m_ArrSubDlgsAppCommon = new GUIBaseWindow[(int)EnumSubDlgAppCommon.MaxIndex];
        }
        /// <summary>
        /// Cached by the first static call through FindObjectOfType. Because AppMainScene derives
        /// from UnityEngine.Object, a destroyed cached instance compares equal to null, and the
        /// next call searches again. If no scene object exists, the show calls do nothing and the
        /// getters return null.
        /// </summary>
        private static AppMainScene pMainScene = null;
        /// <summary>
        /// Static forwarder to ShowSubDlg. returnDlg is stored on the shown panel as its back
        /// target, except when bIsReturn is true, where the panel's existing back target is left
        /// unchanged.
        /// </summary>
        public static void ShowDlg(EnumSubDlg subDlg, CppMsgStrInfo info = null, EnumSubDlg returnDlg = EnumSubDlg.MaxIndex, bool bIsReturn = false)
        {
            if (pMainScene == null)
            {
                pMainScene = UnityEngine.Object.FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                pMainScene.ShowSubDlg(subDlg, info, returnDlg, bIsReturn);
            }
        }
        /// <summary>
        /// Reruns OnStart on the scene: it closes the common dialogs, hides the current panel of
        /// each table, resets both markers and sends the scene-start event again.
        /// </summary>
        public static void Reflash()
        {
            if (pMainScene == null)
            {
                pMainScene = UnityEngine.Object.FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                pMainScene.OnStart();
            }
        }
        public static void ShowAppCommonDlg(EnumSubDlgAppCommon subDlg, CppMsgStrInfo info = null, EnumSubDlgAppCommon returnDlg = EnumSubDlgAppCommon.MaxIndex, bool bIsReturn = false)
        {
            if (pMainScene == null)
            {
                pMainScene = UnityEngine.Object.FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                pMainScene.ShowAppCommonDlgInner(subDlg, info, returnDlg, bIsReturn);
            }
        }
        /// <summary>
        /// Returns null when the scene is missing or the panel has never been loaded.
        /// </summary>
        public static GUIBaseWindow GetDlg(EnumSubDlg subDlg)
        {
            if (pMainScene == null)
            {
                pMainScene = UnityEngine.Object.FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                return pMainScene.GetSubDlg(subDlg);
            }
            return null;
        }
        /// <summary>
        /// Same role as currShowDlg for the common table. MaxIndex means no common panel is shown.
        /// </summary>
        private static EnumSubDlgAppCommon currShowDlgAppCommon = EnumSubDlgAppCommon.MaxIndex;
        public static EnumSubDlgAppCommon CurrShowDlgAppCommon
        {
            get
            {
                return currShowDlgAppCommon;
            }
        }
        public static GUIBaseWindow GetAppCommonDlg(EnumSubDlgAppCommon subDlg)
        {
            if (pMainScene == null)
            {
                pMainScene = UnityEngine.Object.FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                return pMainScene.GetAppCommonDlgInner(subDlg);
            }
            return null;
        }

        /// <summary>
        /// The tables are built before the handlers are registered, so a handler that shows a panel
        /// always finds them. Each registration here is paired with a removal in
        /// OnDestroy_SubClass, and a new handler needs both.
        /// </summary>
        protected override void OnAwake()
        {
            // 拦截异常需要BuglyAgent.SetScene，设置当前的场景
            BuglyAgent.SetScene(11480);
            LogModule.LogDebug("AppMainScene OnAwake");
            base.OnAwake();

            InitSubDlgConfig();
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.AppMainSceneStart, OnStartCppCall);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.AppLoginResult, OnAppLoginResult);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.AppReqVeriCodeResult, OnAppReqVeriCodeResult);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.AppLogout, OnAppLogout);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.SafetyNoticeLogResult, OnSafetyNoticeLogCall);
            MessageHelper.AddListener(MessageName.IntegralChange, OnIntegralChange);
        }

        protected override void OnDestroy_SubClass()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.AppMainSceneStart, OnStartCppCall);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.AppLoginResult, OnAppLoginResult);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.AppReqVeriCodeResult, OnAppReqVeriCodeResult);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.AppLogout, OnAppLogout);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.SafetyNoticeLogResult, OnSafetyNoticeLogCall);
            MessageHelper.RemoveListener(MessageName.IntegralChange, OnIntegralChange);
        }

        /// <summary>
        /// A shown common panel is hidden before the scene panel, and each hidden panel gets Leave
        /// after it is deactivated.
        /// </summary>
        protected override void OnStart()
        {
            LogModule.LogDebug("AppMainScene OnStart");
            base.OnStart();
            // A failure while hiding panels is only logged, so the scene-start event and the
            // version check below still run.
            try
            {
                GuiCommonDlg.Instance.CloseAll();
                // When no common panel is showing, currShowDlgAppCommon is MaxIndex (8). The check
                // 8 > 8 is false, so the lookup returns null and nothing is hidden.
                GUIBaseWindow dlg = GetAppCommonDlgInner(currShowDlgAppCommon);
                if (dlg != null)
                {
                    dlg.gameObject.SetActive(false);
                    dlg.Leave();
                }
                // The marker is reset even when no panel was found, so the next ShowAppCommonDlg
                // of any panel is not treated as a repeat.
                currShowDlgAppCommon = EnumSubDlgAppCommon.MaxIndex;
                dlg = GetSubDlg(currShowDlg);
                if (dlg != null)
                {
                    dlg.gameObject.SetActive(false);
                    dlg.Leave();
                }
                currShowDlg = EnumSubDlg.MaxIndex;
            }
            catch (System.Exception e)
            {
                LogModule.Warn("Exception in AppLogic.AppMainScene.OnStart: {0}, StackTrace:{1}", e.Message, e.StackTrace);
            }
            // Sends the scene-start GUI event with the AppMainScene control id once the panels are
            // cleared.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMainScene, EnumGuiEventType.SceneStart);
            // 开始重新检测更新
            if (ResManager.Instance.IsAppVersionNeedUpdate())
            {
                // The coroutine runs on this scene object, so it stops if the scene is destroyed.
                StartCoroutine(PackageManager.Instance.StartCheckVersion(true));
            }
        }
        #region 添加AppMainScene和其他CS交互
        /// <summary>
        /// The first info selects the panel. "LoginDlg" opens the LoginDlg2 panel, not LoginDlg,
        /// and "HaveLogined" opens AppMainDlg. An empty list or any other value leaves the current
        /// panel as it is.
        /// </summary>
        private void OnStartCppCall(CppMsgStrInfo msg)
        {
            if (msg.infos.Count > 0)
            {
                if (msg.infos[0] == "LoginDlg")
                {
                    ShowSubDlg(EnumSubDlg.LoginDlg2);
                }
                else if (msg.infos[0] == "HaveLogined")
                {
                    ShowSubDlg(EnumSubDlg.AppMainDlg);
                    InitAppMainDlg();
                }
            }
        }
        /// <summary>
        /// Safety-notice log entries from native code are dropped while safetyNoticeData is null.
        /// </summary>
        private void OnSafetyNoticeLogCall(CppMsgStrInfo msg)
        {
            if (Singleton<AppManager>.Instance.safetyNoticeData != null)
            {
                Singleton<AppManager>.Instance.safetyNoticeData.AddLogFormCpp(msg);
            }
        }
        private void InitAppMainDlg()
        {

        }
        /// <summary>
        /// Used as the OK-dialog callback after a failed login. The dialog result is ignored and
        /// the user is always sent back to LoginDlg.
        /// </summary>
        private void OnAppLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            ShowSubDlg(EnumSubDlg.LoginDlg);
        }
        private void OnAppLoginSuccess()
        {
            ShowSubDlg(EnumSubDlg.AppMainDlg);
        }
        /// <summary>
        /// The wait dialog is closed first on every message, even an empty one. An empty list does
        /// nothing more.
        /// </summary>
        public void OnAppLoginResult(CppMsgStrInfo msg)
        {
            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    OnAppLoginSuccess();
                    CppMsgKeyValuePair pair = new CppMsgKeyValuePair();
                    // If the token is null, string.Format turns it into an empty string, so the
                    // key is always sent.
                    pair.strValue = string.Format("{0}", Singleton<AppManager>.Instance.DeviceToken);
                    pair.strKey = "DeviceToken";
                    MySingleton<CppMsgSender>.Instance.Send(pair, CppMsgId.PushInfoToCpp);
                    LogModule.LogDebug("普通登录发送 DeviceToken{0}", Singleton<AppManager>.Instance.DeviceToken);
                    // 设置在线
                    Singleton<AppManager>.Instance.safetyNoticeData.IsOnLine = true;
                    Singleton<AppManager>.Instance.safetyNoticeData.LoadData();
                }
                else
                {
                    // The error text comes from the second info when it is non-empty; otherwise
                    // the code is translated. For example, ["5"] shows the translation of "5",
                    // while ["5","text"] shows "text".
                    string errorText;
                    if (msg.infos.Count >= 2 && !string.IsNullOrEmpty(msg.infos[1]))
                    {
                        errorText = msg.infos[1];
                    }
                    else
                    {
                        errorText = LoginErrorCodeTranslate.TranslateLoginErrorCode(msg.infos[0]);
                    }
                    // With code "12", no dialog is shown while LoginDlg or LoginDlg2 is already
                    // visible. In any other case the OK dialog appears and leads back to LoginDlg.
                    if (msg.infos[0] == "12")
                    {
                        // 账户被封
                        if (CurrShowDlg == EnumSubDlg.LoginDlg || CurrShowDlg == EnumSubDlg.LoginDlg2)
                        {
                            return ;
                        }
                    }
                    // String 10009 is used as the format, with the error text inserted at its
                    // placeholder.
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(
                        string.Format(
                            Singleton<GameContents>.Instance.strDefConfig.GetStrById(10009),
                            errorText),
                             OnAppLoginFail);
                }
            }
          
        }
        /// <summary>
        /// 请求验证码结果: the first info is "success" or an error code; a refusal shows its reason.
        /// </summary>
        public void OnAppReqVeriCodeResult(CppMsgStrInfo msg)
        {
            // Nothing is shown for "success" or an empty list. Any other first info is read as an
            // integer code, so ["3"] shows the translation of 3.
            if (msg.infos.Count >= 1 && msg.infos[0] != "success")
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(LoginErrorCodeTranslate.TranslateReqVeriCodeErrorCode(System.Int32.Parse(msg.infos[0])));
            }
        }
        public void OnAppLogout(CppMsgStrInfo msg)
        {
            // App data is cleared before the login panel appears, so that panel's Init runs after
            // the clear.
            Singleton<AppManager>.Instance.ClearWhenAppLogout();
            ShowSubDlg(EnumSubDlg.LoginDlg);
        }
        public void OnReqVeriCodeFail()
        {

        }
        #endregion
        /// <summary>
        /// A request for the panel already showing returns at once, so Init is not called again and
        /// the passed infos are ignored. The target is loaded first; then every loaded slot is
        /// deactivated except the target.
        /// </summary>
        private void ShowSubDlg(EnumSubDlg subDlg, CppMsgStrInfo infos = null, EnumSubDlg returnDlg = EnumSubDlg.MaxIndex, bool bIsReturn = false)
        {
            if (currShowDlg == subDlg)
            {
                return;
            }
            LoadDlgPrefeb(subDlg);
            if (m_ArrSubDlgs != null)
            {
                for (int i = 0; i < m_ArrSubDlgs.Length; ++i)
                {
                    if (m_ArrSubDlgs[i] != null)
                    {
                        // Only panels that were visible get Leave, so a panel that is already
                        // hidden is not left a second time.
                        if (m_ArrSubDlgs[i].gameObject.activeInHierarchy)
                        {
                            if (subDlg != (EnumSubDlg)i)
                            {
                                if (m_ArrSubDlgs[i] != null)
                                    m_ArrSubDlgs[i].Leave();
                            }
                        }
                        // The target's activation happens before SetReturnToDlg and Init, so the
                        // panel is active when it initialises.
                        m_ArrSubDlgs[i].gameObject.SetActive(subDlg == (EnumSubDlg)i);
                        // When navigating back, the panel keeps its earlier back target instead of
                        // taking returnDlg.
                        if (!bIsReturn)
                        {
                            if (subDlg == (EnumSubDlg)i)
                            {
                                if (m_ArrSubDlgs[i] != null)
                                    m_ArrSubDlgs[i].SetReturnToDlg(returnDlg, EnumSubDlgAppCommon.MaxIndex);
                            }
                        }
                        if (subDlg == (EnumSubDlg)i)
                        {
                            if (m_ArrSubDlgs[i] != null)
                            {
                                m_ArrSubDlgs[i].Init(infos, bIsReturn);
                            }
                        }
                    }
                }
                // Updated even if the target failed to load. In that case every other panel has
                // been hidden and nothing is visible.
                currShowDlg = subDlg;
            }
            // Of the game panels, only these four are remembered in
            // GuiMainBottomPanel.myGameLastShowPanel.
            if (subDlg == EnumSubDlg.GameMainDlg
                || subDlg == EnumSubDlg.GameChooseServer
                || subDlg == EnumSubDlg.GameChooseServerSection
                || subDlg == EnumSubDlg.GameChooseServerVersion)
            {
                GuiMainBottomPanel.myGameLastShowPanel = subDlg;
            }
            if (subDlg == EnumSubDlg.GameMainDlg)
            {
                // Chat and social are created with the main game panel but stay inactive, because
                // LoadDlgPrefeb leaves new panels hidden.
                LoadDlgPrefeb(EnumSubDlg.GameChatDlg);
                LoadDlgPrefeb(EnumSubDlg.GameSocialDlg);
            }
        }
        /// <summary>
        /// Does nothing once the slot is filled. If the AppMainUICanvas object cannot be found, it
        /// returns silently and leaves the slot null.
        /// </summary>
        private void LoadDlgPrefeb(EnumSubDlg subDlg)
        {
            if (m_ArrSubDlgs[(int)subDlg] == null)
            {
                GameObject pCenterCanvas = GameObject.Find("AppMainUICanvas"); //mainscence 中 CanvasRoot节点
                if (pCenterCanvas != null)
                {
                    GameObject subdlg = ResManager.LoadAsset<GameObject>(m_ArrSubDlgPrefebPaths[(int)subDlg]);
                    if (subdlg != null)
                    {
                        subdlg = GameObject.Instantiate(subdlg) as GameObject;
                        if (subdlg != null)
                        {
                            RectTransform pRectTransform = subdlg.GetComponent<RectTransform>();
                            // SetParent keeps world position by default, which can change the
                            // local scale, so the scale, position and size are reset afterwards.
                            pRectTransform.SetParent(pCenterCanvas.transform);
                            pRectTransform.localScale = Vector3.one;
                            pRectTransform.anchoredPosition = new Vector2(0.0f, 0.0f);
                            pRectTransform.gameObject.SetActive(false);
                            // A zero sizeDelta makes the panel the same size as its anchor area on
                            // the canvas.
                            pRectTransform.sizeDelta = new Vector2(0.0f, 0.0f);
                            // The slot holds the GUIBaseWindow component, which is what every show
                            // and get call works with.
                            m_ArrSubDlgs[(int)subDlg] = subdlg.GetComponent<GUIBaseWindow>();
                        }
                        else
                        {
                            LogModule.Warn("Can not Instantiate prefeb:{0}", m_ArrSubDlgPrefebPaths[(int)subDlg]);
                        }
                    }
                    else
                    {
                        LogModule.Warn("Can not load prefeb:{0}", m_ArrSubDlgPrefebPaths[(int)subDlg]);
                    }
                }
            }
        }
        /// <summary>
        /// Works like ShowSubDlg with four differences: it loads into AppCommonDlgCanvas, it has no
        /// early return when the panel is already showing (so a repeat call runs Init again), it
        /// stores the back target in the common slot, and it does not remember game panels.
        /// </summary>
        private void ShowAppCommonDlgInner(EnumSubDlgAppCommon subDlg, CppMsgStrInfo infos = null, EnumSubDlgAppCommon returnDlg = EnumSubDlgAppCommon.MaxIndex, bool bIsReturn = false)
        {
            if (m_ArrSubDlgsAppCommon[(int)subDlg] == null)
            {
                GameObject pCenterCanvas = GameObject.Find("AppCommonDlgCanvas"); //ApppCommonDlg 中 AppCommonDlgCanvas节点
                if (pCenterCanvas != null)
                {
                    GameObject subdlg = ResManager.LoadAsset<GameObject>(m_ArrSubDlgPrefebPathsAppCommon[(int)subDlg]);
                    if (subdlg != null)
                    {
                        subdlg = GameObject.Instantiate(subdlg) as GameObject;
                        if (subdlg != null)
                        {
                            RectTransform pRectTransform = subdlg.GetComponent<RectTransform>();
                            pRectTransform.SetParent(pCenterCanvas.transform);
                            pRectTransform.localScale = Vector3.one;
                            pRectTransform.anchoredPosition = new Vector2(0.0f, 0.0f);
                            pRectTransform.gameObject.SetActive(false);
                            pRectTransform.sizeDelta = new Vector2(0.0f, 0.0f);
                            m_ArrSubDlgsAppCommon[(int)subDlg] = subdlg.GetComponent<GUIBaseWindow>();
                        }
                        else
                        {
                            LogModule.Warn("Can not Instantiate prefeb:{0}", m_ArrSubDlgPrefebPathsAppCommon[(int)subDlg]);
                        }
                    }
                    else
                    {
                        LogModule.Warn("Can not load prefeb:{0}", m_ArrSubDlgPrefebPathsAppCommon[(int)subDlg]);
                    }
                }
            }
            // Every loaded common panel except the target is hidden. Panels that were visible are
            // given Leave first.
            if (m_ArrSubDlgsAppCommon != null)
            {
                for (int i = 0; i < m_ArrSubDlgsAppCommon.Length; ++i)
                {
                    if (m_ArrSubDlgsAppCommon[i] != null)
                    {
                        if (m_ArrSubDlgsAppCommon[i].gameObject.activeInHierarchy)
                        {
                            if (subDlg != (EnumSubDlgAppCommon)i)
                            {
                                if (m_ArrSubDlgsAppCommon[i] != null)
                                    m_ArrSubDlgsAppCommon[i].Leave();
                            }
                        }
                        m_ArrSubDlgsAppCommon[i].gameObject.SetActive(subDlg == (EnumSubDlgAppCommon)i);
                        if (!bIsReturn)
                        {
                            if (subDlg == (EnumSubDlgAppCommon)i)
                            {
                                // The scene slot is passed as MaxIndex, so a common panel only
                                // returns to another common panel.
                                if (m_ArrSubDlgsAppCommon[i] != null)
                                    m_ArrSubDlgsAppCommon[i].SetReturnToDlg(EnumSubDlg.MaxIndex, returnDlg);
                            }
                        }
                        if (subDlg == (EnumSubDlgAppCommon)i)
                        {
                            if (m_ArrSubDlgsAppCommon[i] != null)
                            {
                                m_ArrSubDlgsAppCommon[i].Init(infos, bIsReturn);
                            }
                        }
                    }
                }
                // Set even when the target failed to load, like currShowDlg in ShowSubDlg.
                currShowDlgAppCommon = subDlg;
            }
        }
        /// <summary>
        /// The bounds check makes MaxIndex safe to look up: 31 &gt; 31 is false, so it returns
        /// null, which OnStart relies on. A loaded slot returns its window; an unloaded slot
        /// returns null.
        /// </summary>
        private GUIBaseWindow GetSubDlg(EnumSubDlg subDlg)
        {
            if (m_ArrSubDlgs.Length > (int)subDlg)
            {
                return m_ArrSubDlgs[(int)subDlg];
            }
            return null;
        }
        /// <summary>
        /// Same bounds rule for the common table, where MaxIndex (8) returns null.
        /// </summary>
        private GUIBaseWindow GetAppCommonDlgInner(EnumSubDlgAppCommon subDlg)
        {
            if (m_ArrSubDlgsAppCommon.Length > (int)subDlg)
            {
                return m_ArrSubDlgsAppCommon[(int)subDlg];
            }
            return null;
        }

        private void OnIntegralChange()
        { 


            // Reads the current heaven integral from AppManager. The dialog shows it as text with
            // strings 20033 and 20037 and no close callback.
            Int64 value = Singleton<AppManager>.Get().integralData.iIntegralHeaven;
            GuiCommonDlg.Instance.dlgIntegral.ShowMsg(                
                value.ToString(),
                null,
                ND.GET_STR(20033),
                ND.GET_STR(20037)
                );

        }
    }
}
