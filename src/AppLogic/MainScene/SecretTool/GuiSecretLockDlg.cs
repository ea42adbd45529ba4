/*
 * Drives the screen that locks or unlocks game play and logon for one bound passport at a time.
 * Init picks the passport to show and asks PassportInfoMgr for fresh data, and ReflashPassportInfo
 * settles on the operating passport. TempleChangeCurrPassportInner then sends a lock-status query,
 * whose reply fills both lock panels. User actions read the two cached states
 * (m_SCurrPassportGameLockState, m_nLogonLock) to decide which request to send. The server-reply
 * handlers update that cache, the panels and the safety-notice log. The static entry points let
 * list items and panels reach the single live dialog instance through FindObjectOfType.
 */
using MyGUI;
using CppMsg;
using NetMsg;
using System;
using ProtoBuf;
using UnityEngine;
using MyGUI.CommonDlg;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.Passport;
using UnityEngine.UI;
using AppLogic.MainScene.Common;


namespace AppLogic.MainScene.SecretTool
{

    class GuiSecretLockDlg : GUIBaseWindow
    {
        public Transform tfNoNetworkPanel;
        public GuiSecretLockCurrPassportInfo guiCurrPassportInfo;
        public GuiSecretLockPassportList guiPassportList;
        public GuiGameLockPanel guiGameLockPanel;
        public GuiLogonLockPanel guiLogonLockPanel;
        public Transform tfSecretCodePanel;
        public Text txtErrorCodeTip;
        public InputField edtSecretCode;
        public Button btnSecretCodeOk;

        /// <summary>
        /// Logon lock values as carried in MsgQueryLockStatusS2C.logonLock; MaxValue is never sent
        /// and only marks "not yet known".
        /// </summary>
        enum EnumLogonLockStatu : int
        {
            UnLock = 0,
            Lock = 1,
            MaxValue = 2,
        }

        /// <summary>
        /// Passport all requests and replies are matched against; replies naming any other passport
        /// are ignored.
        /// </summary>
        private CppMsgPassportInfo m_CurrOperPassportInfo;
        /// <summary>
        /// Passport forced by the caller of Init; empty means the dialog picks one itself.
        /// </summary>
        private string m_SSpecifyPassport;

        /// <summary>
        /// Cast of -1 matches no handled case, so SendChangeGameLockStateReqInner does nothing
        /// until a status reply arrives.
        /// </summary>
        private MsgQueryLockStatusS2C.LockStatus m_SCurrPassportGameLockState = (MsgQueryLockStatusS2C.LockStatus)(-1); // 未查询

        /// <summary>
        /// Starts at MaxValue so SendChangeLogonLockStateReqInner's switch ignores taps until the
        /// server reports 0 or 1.
        /// </summary>
        private int m_nLogonLock = (int)EnumLogonLockStatu.MaxValue;

        /// <summary>
        /// realtimeSinceStartup of the last successful game lock; 0 means none yet in this session,
        /// which turns off the interval check.
        /// </summary>
        private float m_FLastLockGametime = 0.0f;
        private float m_FLastLockLogonTime = 0.0f;

        void Awake()
        {
            // Every listener and delegate added here is removed in OnDestroy, so no reply reaches
            // this component after it is destroyed.
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);

            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryLockStatusS2C>((ushort)Network.MessageId._Msg_QueryLockStatusS2C, ReflashGameLockStatus);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgSetLogonLockS2C>((ushort)Network.MessageId._Msg_SetLogonLockS2C, HandleLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgClearLogonLockS2C>((ushort)Network.MessageId._Msg_ClearLogonLockS2C, HandleClearLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgLockGameS2C>((ushort)Network.MessageId._Msg_LockGameS2C, HandlerLockResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgUnlockGameS2C>((ushort)Network.MessageId._Msg_UnlockGameS2C, HandlerUnLockResult);
        }

        void OnDestroy()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgQueryLockStatusS2C>((ushort)Network.MessageId._Msg_QueryLockStatusS2C, ReflashGameLockStatus);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgSetLogonLockS2C>((ushort)Network.MessageId._Msg_SetLogonLockS2C, HandleLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgClearLogonLockS2C>((ushort)Network.MessageId._Msg_ClearLogonLockS2C, HandleClearLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgLockGameS2C>((ushort)Network.MessageId._Msg_LockGameS2C, HandlerLockResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgUnlockGameS2C>((ushort)Network.MessageId._Msg_UnlockGameS2C, HandlerUnLockResult);
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
        }

        /// <summary>
        /// infos[0] is an optional passport name and infos[1] an optional source tag.
        /// </summary>
        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            //设置为默认
            m_SSpecifyPassport = "";
            //保护期间的，指定passport
            if (initInfo != null && initInfo.infos.Count >= 1)
            {
                // A single entry is always used as the passport; with two or more, the first is
                // used unless it is "newbindpassport". For example ["abc"] selects "abc", while
                // ["newbindpassport","x"] leaves the selection empty.
                if (initInfo.infos.Count < 2 ||
                    initInfo.infos[0] != "newbindpassport")
                {
                    m_SSpecifyPassport = initInfo.infos[0];
                }
            }

            guiPassportList.gameObject.SetActive(false);

            // Only asks for fresh data; the operating passport is chosen later in
            // ReflashPassportInfo, which listens for PassportInfoHadReflash.
            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo();

            tfNoNetworkPanel.gameObject.SetActive(false);
            tfSecretCodePanel.gameObject.SetActive(false);

            // Both panels show "querying" until ReflashGameLockStatus fills them.
            guiGameLockPanel.SetQueryingStatus();
            guiLogonLockPanel.SetQueryingStatus();

            if (string.IsNullOrEmpty(m_SSpecifyPassport))
            {
                // The header shows the cached passport right away, before the refreshed list comes
                // back.
                guiCurrPassportInfo.SetCurrPassportInfo(Singleton<PassportInfoMgr>.Instance.GetCurrPassport(), false);
            }
            else
            {
                guiCurrPassportInfo.SetCurrPassportInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(m_SSpecifyPassport), false);
            }

            //如果是从安全中心过来的则跑马灯提示信息
            if (initInfo != null
                && initInfo.infos.Count >= 2
                && initInfo.infos[1].Equals("isShowFromAppSafetyCheck", StringComparison.OrdinalIgnoreCase) == true)
            {
                ND.ShowOk((uint)EnumNotifyId.完成全面保护提升你的账号安全级别);
            }
        }

        /// <summary>
        /// Clearing the operating passport makes the next ReflashPassportInfo fall back to the
        /// default passport instead of reusing a stale one.
        /// </summary>
        public override void Leave()
        {
            m_CurrOperPassportInfo = null;
        }

        void ReflashPassportInfo()
        {
            // Refresh broadcasts can arrive while the dialog is hidden; they are ignored then.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 1)
            {
                // A forced passport is used only if it exists and is NORMAL; otherwise the user is
                // shown a message and DoReturn leaves the dialog on Ok.
                if (string.IsNullOrEmpty(m_SSpecifyPassport) == false)//点击
                {
                    m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_SSpecifyPassport);

                    if (m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.NORMAL)
                    {
                        TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                    }
                    else
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg((uint)EnumNotifyId.指定的passport不存在或者异常, DoReturn);
                    }
                }
                else//首次进入
                {
                    // Stays true when the existing operating passport is still known and not
                    // UNVALID; in that case nothing is switched or queried again.
                    bool bFindEnablePassport = true;

                    if (m_CurrOperPassportInfo != null)
                    {
                        // Looks the passport up again by name so the newest data from the manager
                        // replaces the old object.
                        m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
                    }

                    if (m_CurrOperPassportInfo == null || m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
                    {
                        bFindEnablePassport = false;
                        // Falls back to the default passport, which may be null.
                        m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetDefaultPassport();
                    }

                    // Only a fallback triggers a switch, so a refresh that keeps the same valid
                    // passport does not reset the panels.
                    if (m_CurrOperPassportInfo != null && bFindEnablePassport == false)
                    {
                        TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                    }
                    else if (m_CurrOperPassportInfo == null)
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg((uint)EnumNotifyId.没有绑定的passport, DoReturn);
                    }
                }
            }
            else
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg((uint)EnumNotifyId.没有绑定的passport, DoReturn);
            }
        }

        /// <summary>
        /// Called from list items; does nothing if no dialog instance is active.
        /// </summary>
        public static void TempleChangeCurrPassport(CppMsgPassportInfo info)
        {
            GuiSecretLockDlg findResult = ((GuiSecretLockDlg)FindObjectOfType(typeof(GuiSecretLockDlg)));

            if (findResult != null)
            {
                findResult.TempleChangeCurrPassportInner(info);
            }
        }

        /// <summary>
        /// Switching order matters: the field is set first, because AddInfoToList, the header and
        /// the status query all read the new passport. The header gets true as its second argument
        /// only when no passport was forced.
        /// </summary>
        void TempleChangeCurrPassportInner(CppMsgPassportInfo info)
        {
            m_CurrOperPassportInfo = info;
            guiCurrPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo, string.IsNullOrEmpty(m_SSpecifyPassport));
            // Rebuilds the list of the other bound passports, leaving out the current one.
            guiPassportList.AddInfoToList(m_CurrOperPassportInfo.passportName);
            guiCurrPassportInfo.HidePassportList();
            ReflashLockStateInner();
        }

        public static void ReflashLockState()
        {
            GuiSecretLockDlg findResult = ((GuiSecretLockDlg)FindObjectOfType(typeof(GuiSecretLockDlg)));

            if (findResult != null)
            {
                findResult.ReflashLockStateInner();
            }
        }

        /// <summary>
        /// Sends a status query for the operating passport and puts both panels back into
        /// "querying"; with no operating passport it does nothing.
        /// </summary>
        void ReflashLockStateInner()
        {
            if (m_CurrOperPassportInfo != null)
            {
                MsgQueryLockStatusC2S c2s = new MsgQueryLockStatusC2S();
                c2s.passportName = m_CurrOperPassportInfo.passportName;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(c2s, (ushort)Network.MessageId._Msg_QueryLockStatusC2S);
                guiGameLockPanel.SetQueryingStatus();
                guiLogonLockPanel.SetQueryingStatus();
            }
        }

        /// <summary>
        /// Reply to MsgQueryLockStatusC2S. Both cached states are overwritten together, and a
        /// status or logon value outside the handled cases leaves its panel in "querying".
        /// </summary>
        void ReflashGameLockStatus(MsgQueryLockStatusS2C msg)
        {
            if (msg != null
                && m_CurrOperPassportInfo != null
                && msg.passportName == m_CurrOperPassportInfo.passportName)
            {
                m_SCurrPassportGameLockState = msg.status;
                m_nLogonLock = msg.logonLock;

                switch (m_SCurrPassportGameLockState)
                {
                    case MsgQueryLockStatusS2C.LockStatus.Unlock:
                        guiGameLockPanel.SetUnLockStatue();
                        break;
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                        // Both locked variants look the same on the panel; the cached state still
                        // tells them apart for the next tap.
                        guiGameLockPanel.SetLockStatue(msg.RemainTime);
                        break;
                    default:
                        break;
                }

                switch (m_nLogonLock)
                {
                    case (int)EnumLogonLockStatu.UnLock:
                        guiLogonLockPanel.SetUnLockStatue();
                        break;
                    case (int)EnumLogonLockStatu.Lock:
                        guiLogonLockPanel.SetLockStatue();
                        break;
                }
            }
        }



        public static void SendChangeGameLockStateReq()
        {
            GuiSecretLockDlg findResult = ((GuiSecretLockDlg)FindObjectOfType(typeof(GuiSecretLockDlg)));

            if (findResult != null)
            {
                findResult.SendChangeGameLockStateReqInner();
            }
        }

        /// <summary>
        /// The tap's meaning depends on the cached game lock state: unlocked sends a lock, locked
        /// without a safe code sends an unlock, and locked with a safe code opens the code panel.
        /// An UNVALID passport is sent to the passport list instead.
        /// </summary>
        void SendChangeGameLockStateReqInner()
        {
            if (m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.不存在或者帐号异常),
                        ShowpassportList, "",
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.前往故障passport列表));
                return;
            }

            switch (m_SCurrPassportGameLockState)
            {
                case MsgQueryLockStatusS2C.LockStatus.Unlock:
                    if (m_CurrOperPassportInfo != null)
                    {
                        // The interval comes from commonConfig in seconds and is shown in whole
                        // minutes. For example, with 600 the message shows 10; after a lock at
                        // t=100 s a tap at t=400 s is refused because 300 < 600.
                        int nInteral = Singleton<GameContents>.Instance.commonConfig.GetNValue("GameLockOperInterval");
                        if (Mathf.Abs(m_FLastLockGametime) > 0.01f &&
                            Time.realtimeSinceStartup - m_FLastLockGametime < nInteral)
                        {
                            int nMinute = nInteral / 60;
                            string sShowMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.解锁过于频繁), nMinute);
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(sShowMsg);
                        }
                        else
                        {
                            guiGameLockPanel.SetWaitingStatus();
                            MsgLockGameC2S c2s = new MsgLockGameC2S();
                            c2s.passportName = m_CurrOperPassportInfo.passportName;
                            Singleton<AppManager>.Instance.appNetwork.SendPacket(c2s, (ushort)Network.MessageId._Msg_LockGameC2S);
                        }
                    }
                    break;
                case MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                    if (m_CurrOperPassportInfo != null)
                    {
                        guiGameLockPanel.SetWaitingStatus();
                        MsgUnlockGameC2S c2s = new MsgUnlockGameC2S();
                        c2s.passportName = m_CurrOperPassportInfo.passportName;
                        Singleton<AppManager>.Instance.appNetwork.SendPacket(c2s, (ushort)Network.MessageId._Msg_UnlockGameC2S);
                    }
                    break;
                case MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                    // The unlock request is only sent from BtnSecretCodeOkBtnClick once a code has
                    // been entered; the error tip is hidden for a fresh attempt.
                    tfSecretCodePanel.gameObject.SetActive(true);
                    txtErrorCodeTip.gameObject.SetActive(false);
                    edtSecretCode.text = "";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the entered safe code with the unlock request; an empty code shows the notify id
        /// returned by SecretCodeCheck instead.
        /// </summary>
        public void BtnSecretCodeOkBtnClick()
        {
            uint uSecretCodeCheckResult = SecretCodeCheck();
            if (uSecretCodeCheckResult == 0)
            {
                tfSecretCodePanel.gameObject.SetActive(false);
                guiGameLockPanel.SetWaitingStatus();
                MsgUnlockGameC2S c2s = new MsgUnlockGameC2S();
                c2s.passportName = m_CurrOperPassportInfo.passportName;
                c2s.safeCode = edtSecretCode.text;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(c2s, (ushort)Network.MessageId._Msg_UnlockGameC2S);
            }
            else
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(uSecretCodeCheckResult);
            }
        }

        public void BtnSecretCodeCancelBtnClick()
        {
            tfSecretCodePanel.gameObject.SetActive(false);
            // Cancelling queries the status again, which also moves the panel out of any leftover
            // waiting state.
            ReflashLockStateInner();
        }

        public void EdtSecretCodeChange()
        {
            // Keeps the Ok button disabled while the code box is empty.
            btnSecretCodeOk.interactable = SecretCodeCheck() == 0;
        }

        /// <summary>
        /// Returns 0 when the code may be sent, otherwise the notify id to show; the only check is
        /// for an empty string.
        /// </summary>
        uint SecretCodeCheck()
        {
            if (edtSecretCode.text == "")
            {
                return (uint)EnumNotifyId.请输入保护码;
            }
            return 0;
        }

        /// <summary>
        /// Reply to MsgLockGameC2S. On success HasSafeCode decides which locked state is cached, so
        /// the next tap either asks for a code or unlocks directly.
        /// </summary>
        void HandlerLockResult(MsgLockGameS2C msg)
        {
            if (msg != null
                && m_CurrOperPassportInfo != null
                && m_CurrOperPassportInfo.passportName == msg.passportName)
            {
                if (msg.rtCode == MsgLockGameS2C.ReturnCode.LockOk)
                {
                    if (msg.HasSafeCode)
                    {
                        m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                    }
                    else
                    {
                        m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                    }

                    guiGameLockPanel.SetLockStatue(msg.RemainTime);
                    // RemainTime divided by 86400 with integer truncation; for example 200000
                    // gives 2.
                    int nDay = msg.RemainTime / (3600 * 24);
                    string sMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.锁定操作苛求), nDay);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(sMsg);
                    // Starts the interval that SendChangeGameLockStateReqInner checks before
                    // allowing another lock.
                    m_FLastLockGametime = Time.realtimeSinceStartup;
                    SafetyNotice safetyNotice = new SafetyNotice();
                    safetyNotice.State = 0;
                    safetyNotice.NotifyType = (int)SafetyNoticeType.NotifyType_lockGame;
                    safetyNotice.Passport = msg.passportName;
                    safetyNotice.TimeStamp = msg.timeStamp.ToString();
                    safetyNotice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(safetyNotice);
                    // Also marks the shared passport object, since m_CurrOperPassportInfo comes
                    // from PassportInfoMgr.
                    m_CurrOperPassportInfo.bGameLock = true;
                }
                else
                {
                    // A failed lock leaves the game unlocked, so the panel goes back to that
                    // state.
                    guiGameLockPanel.SetUnLockStatue();
                    string sMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.解锁操作返回), SecretToolErrorCodeTranslate.TranslateLockGameErrorCode(msg.rtCode));
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(sMsg);
                }
            }
        }

        void HandlerUnLockResult(MsgUnlockGameS2C msg)
        {
            if (msg != null
                && m_CurrOperPassportInfo != null
                && m_CurrOperPassportInfo.passportName == msg.passportName)
            {
                // Three outcomes: success caches Unlock, a wrong safe code reopens the code panel
                // with its error tip, and any other code queries the real state again before
                // showing the error.
                if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.unlockOk)
                {
                    m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.Unlock;
                    guiGameLockPanel.SetUnLockStatue();
                    SafetyNotice safetyNotice = new SafetyNotice();
                    safetyNotice.State = 0;
                    safetyNotice.NotifyType = (int)SafetyNoticeType.NotifyType_UnlockGame;
                    safetyNotice.Passport = msg.passportName;
                    safetyNotice.TimeStamp = msg.timeStamp.ToString();
                    safetyNotice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(safetyNotice);
                }
                else if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.SafeCodeError)
                {
                    tfSecretCodePanel.gameObject.SetActive(true);
                    txtErrorCodeTip.gameObject.SetActive(true);
                    edtSecretCode.text = "";
                }
                else
                {
                    ReflashLockStateInner();
                    string sMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.解锁前置操作返回), SecretToolErrorCodeTranslate.TranslateUnLockGameErrorCode(msg.rtCode));
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(sMsg);
                }
            }
        }

        public static void SendChangeLogonLockStateReq()
        {
            GuiSecretLockDlg findResult = ((GuiSecretLockDlg)FindObjectOfType(typeof(GuiSecretLockDlg)));

            if (findResult != null)
            {
                findResult.SendChangeLogonLockStateReqInner();
            }
        }

        /// <summary>
        /// Logon lock works like the game lock but has no safe code: locking is subject to
        /// LogonLockInterval, and unlocking first asks for confirmation through
        /// OnUserSelectCloseLogonLock.
        /// </summary>
        void SendChangeLogonLockStateReqInner()
        {
            if (m_CurrOperPassportInfo == null)
            {
                return;
            }

            if (m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.不存在或者帐号异常),
                       ShowpassportList, "",
                       Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.前往故障passport列表));
                return;
            }

            switch (m_nLogonLock)
            {
                case (int)EnumLogonLockStatu.UnLock:
                    int nInteral = Singleton<GameContents>.Instance.commonConfig.GetNValue("LogonLockInterval");
                    // Same rule as the game lock interval, timed from m_FLastLockLogonTime, which
                    // is set only on a successful logon lock.
                    if (Mathf.Abs(m_FLastLockLogonTime) > 0.01f && Time.realtimeSinceStartup - m_FLastLockLogonTime < nInteral)
                    {
                        int nMinute = nInteral / 60;
                        string sShowMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.解锁过于频繁), nMinute);
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(sShowMsg);
                    }
                    else
                    {
                        guiLogonLockPanel.SetWaitingStatus();
                        MsgSetLogonLockC2S c2s = new MsgSetLogonLockC2S();
                        c2s.passport = m_CurrOperPassportInfo.passportName;
                        Singleton<AppManager>.Instance.appNetwork.SendPacket(c2s, (ushort)Network.MessageId._Msg_SetLogonLockC2S);
                    }

                    break;
                case (int)EnumLogonLockStatu.Lock:
                    GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.解锁登录),
                        OnUserSelectCloseLogonLock, "",
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.仍然解锁));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs after the confirmation dialog; only Ok sends the clear request. The passport is
        /// checked again because it may have changed while the dialog was open.
        /// </summary>
        void OnUserSelectCloseLogonLock(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok && m_CurrOperPassportInfo != null)
            {
                guiLogonLockPanel.SetWaitingStatus();
                MsgClearLogonLockC2S c2s = new MsgClearLogonLockC2S();
                c2s.passport = m_CurrOperPassportInfo.passportName;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(c2s, (ushort)Network.MessageId._Msg_ClearLogonLockC2S);
            }
        }

        /// <summary>
        /// Reply to MsgSetLogonLockC2S; errcode 0 means success.
        /// </summary>
        void HandleLockLoginResult(MsgSetLogonLockS2C msg)
        {
            if (msg != null
                && m_CurrOperPassportInfo != null
                && m_CurrOperPassportInfo.passportName == msg.passport)
            {
                if (msg.returnValue.errcode == 0)
                {
                    // Flags the passport for a fresh check in PassportExamDataManager, since its
                    // protection has changed.
                    Singleton<PassportExamDataManager>.Instance.SetNeedChecKAgain(m_CurrOperPassportInfo.passportName);
                    m_nLogonLock = (int)EnumLogonLockStatu.Lock;
                    guiLogonLockPanel.SetLockStatue();
                    m_FLastLockLogonTime = Time.realtimeSinceStartup;
                    SafetyNotice safetyNotice = new SafetyNotice();
                    safetyNotice.State = 0;
                    safetyNotice.NotifyType = (int)SafetyNoticeType.NotifyType_lockLogin;
                    safetyNotice.Passport = msg.passport;
                    safetyNotice.TimeStamp = msg.timestamp.ToString();
                    safetyNotice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(safetyNotice);
                }
                else
                {
                    // On failure the lock is still off, so the panel returns to unlocked.
                    guiLogonLockPanel.SetUnLockStatue();
                    string sMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.锁定登录苛求返回), SecretToolErrorCodeTranslate.TranslateLockLogonLockErrorcode(msg.returnValue.errcode));
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(sMsg);
                }
            }
        }

        void HandleClearLockLoginResult(MsgClearLogonLockS2C msg)
        {
            if (msg != null
                && m_CurrOperPassportInfo != null
                && m_CurrOperPassportInfo.passportName == msg.passport)
            {
                if (msg.returnValue.errcode == 0)
                {
                    // Same re-check flag as after locking.
                    Singleton<PassportExamDataManager>.Instance.SetNeedChecKAgain(m_CurrOperPassportInfo.passportName);
                    m_nLogonLock = (int)EnumLogonLockStatu.UnLock;
                    guiLogonLockPanel.SetUnLockStatue();
                    SafetyNotice safetyNotice = new SafetyNotice();
                    safetyNotice.State = 0;
                    safetyNotice.NotifyType = (int)SafetyNoticeType.NotifyType_UnlockLogin;
                    safetyNotice.Passport = msg.passport;
                    safetyNotice.TimeStamp = msg.timestamp.ToString();
                    safetyNotice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(safetyNotice);
                }
                else
                {
                    // On failure the panel goes back to locked, since the lock is still on.
                    guiLogonLockPanel.SetLockStatue();
                    string sMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)EnumNotifyId.解锁登录苛求返回), SecretToolErrorCodeTranslate.TranslateUnLockLogonLockErrorcode(msg.returnValue.errcode));
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(sMsg);
                }
            }
        }

        /// <summary>
        /// Result callback for message boxes that should close this dialog once the user presses
        /// Ok.
        /// </summary>
        void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                BtnReturnClick();
            }
        }

        /// <summary>
        /// Opens PassportListDlg with no init info, passing SecretLockDlg as the third argument.
        /// </summary>
        void ShowpassportList(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, AppMainScene.EnumSubDlg.SecretLockDlg);
            }
        }
    }
}
