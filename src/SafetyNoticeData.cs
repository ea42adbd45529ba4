/*
 * Keeps the current account's security notices in memory and in a per-account file of JSON
 * records, and supplies the rows of the notice window. LoadData reads the file when the box
 * account changes; AddData and AddLogFormCpp append a record to list and file, and SortData orders
 * notices newest first, rebuilds TimeAndDataList through ParseTimeSplite and refreshes the window
 * and top panel. Push payloads go to OpenDialg, which shows a message box, or JumpNoticeInfoDlg,
 * which opens the matching notice or parks its time and type until FlushJumpAction runs online.
 * Read state is saved by rewriting the whole file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;
using CppMsg;
using NetMsg;
using LitJson;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using AppLogic;

public class SafetyNoticeData
{
    /// <summary>
    /// Time and type of a notice waiting to be opened once the app is online; reset to
    /// NotifyType_None and "-1" after it is shown.
    /// </summary>
    public SafetyNoticeType SecureNotifyType { get; set; }
    public string timeStamp { get; set; }
    /// <summary>
    /// Stays false until FlushJumpAction runs; JumpNoticeInfoDlg uses it to choose between opening
    /// a notice now and parking it.
    /// </summary>
    public bool IsOnLine { get; set; }

    public SafetyNoticeData()
    {
        IsOnLine = false;
    }
    //启动app手机通知栏跳转
    public void FlushJumpAction()
    {
        // Set first so later push jumps open their notice directly instead of being parked.
        IsOnLine = true;
        //请求解析消息堆栈
        LoadData();
        // Looks for the notice parked by JumpNoticeInfoDlg in the freshly loaded list; -1 when
        // nothing matches, and then nothing is shown.
        int nIndex = GetSafetyIndexByTimeAndType(timeStamp, SecureNotifyType);
        if (nIndex >= 0)
        {
            CppMsgStrInfo msg = new CppMsgStrInfo();
            // The notice dialog receives the list index as text, not the notice itself; the parked
            // values are cleared so a later call cannot reopen the same notice.
            msg.infos.Add(nIndex.ToString());
            SecureNotifyType = SafetyNoticeType.NotifyType_None;
            timeStamp = "-1";
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg, msg, AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, false);
        }
    }


    /// <summary>
    /// Shows a message box for a push payload: KickBox and Replay show nothing, password,
    /// secure-phone and web-unbind changes offer a rebind through OnRebind, and every other type
    /// gets a plain OK box.
    /// </summary>
    public void OpenDialg(string strMessage)
    {
        UMNoticeData data = JsonMapper.ToObject<UMNoticeData>(strMessage);
        if (data != null)
        {
            // Stays ERROR when SecureNotifyType is missing or not a number, so such payloads fall
            // through to the plain OK box.
            UmengSecureNotify nDlgType = UmengSecureNotify.UmengSecureNotify_ERROR;
            try
            {
                nDlgType = (UmengSecureNotify)Convert.ToInt32(data.SecureNotifyType);
            }
            catch (Exception e)
            {
                LogModule.Warn("SafetyNoticeData AddLogFormCpp Convert.ToInt32 msg.infos[0] Except:{0}", e.ToString());
            }

            if (nDlgType != UmengSecureNotify.UmengSecureNotify_KickBox)
            {
                if (nDlgType == UmengSecureNotify.UmengSecureNotify_Replay)
                {
                    return;
                }
                // Saved for OnRebind, which runs later when the user answers the dialog.
                strPassportName = data.passport;
                if (nDlgType == UmengSecureNotify.UmengSecureNotify_ChangePassword
                    || nDlgType == UmengSecureNotify.UmengSecureNotify_ChangeSecurePhone
                    || nDlgType == UmengSecureNotify.UmengSecureNotify_UnbindFromWeb)
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(data.Text, OnRebind, Singleton<GameContents>.Instance.strDefConfig.GetStrById(10077), Singleton<GameContents>.Instance.strDefConfig.GetStrById(30005), Singleton<GameContents>.Instance.strDefConfig.GetStrById(30004));
                }
                else
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(data.Text, null, Singleton<GameContents>.Instance.strDefConfig.GetStrById(30002));
                }
            }
        }
    }

    string strPassportName;

    // 寻找对应的通行证
    void OnRebind(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        Singleton<PassportInfoMgr>.Instance.ReqPassportInfo();
        if ((int)enumResult == (int)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            CppMsg.CppMsgStrInfo cppMsg = new CppMsg.CppMsgStrInfo();
            cppMsg.infos.Add(strPassportName);

            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.AddPassportDlg, cppMsg, AppLogic.AppMainScene.CurrShowDlg, false);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10079), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012), null, 20.0f, 1);
        }
    }

    /// <summary>
    /// Handles a tapped push: KickBox only requests passport info; other types are mapped to
    /// SafetyNoticeType and looked up by time and type. A match opens at once when online;
    /// otherwise, matched or not, time and type are parked for FlushJumpAction, which reloads the
    /// list before searching again.
    /// </summary>
    public void JumpNoticeInfoDlg(string strMessage)
    {

        UMNoticeData data = JsonMapper.ToObject<UMNoticeData>(strMessage);
        if (data != null)
        {
            UmengSecureNotify nType = UmengSecureNotify.UmengSecureNotify_ERROR;
            try
            {
                nType = (UmengSecureNotify)Convert.ToInt32(data.SecureNotifyType);
            }
            catch (Exception e)
            {
                LogModule.Warn("SafetyNoticeData JumpNoticeInfoDlg Convert.ToInt32 SecureNotifyType Except:{0}", e.ToString());
            }
            if (nType == UmengSecureNotify.UmengSecureNotify_KickBox)
            {
                Singleton<PassportInfoMgr>.Instance.ReqPassportInfo();
                return;
            }
            // An unmapped type becomes NotifyType_None; the lookup then searches the list as
            // currently loaded, without reloading it.
            SafetyNoticeType type = typeConvert(nType);
            //请求解析消息堆栈
            int nIndex = GetSafetyIndexByTimeAndType(data.timeStamp, type);

            LogModule.LogDebug("时间戳{0}类型{1}", data.timeStamp, data.SecureNotifyType);
            if (nIndex >= 0)
            {
                LogModule.LogDebug("找到了");
                if (IsOnLine)
                {
                    CppMsgStrInfo msg = new CppMsgStrInfo();
                    msg.infos.Add(nIndex.ToString());
                    SecureNotifyType = SafetyNoticeType.NotifyType_None;
                    timeStamp = "-1";
                    AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg, msg, AppLogic.AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, false);
                }
                else
                {
                    LogModule.LogDebug("还没登录的情况下标记{0}  {1}", timeStamp, SecureNotifyType);
                    timeStamp = data.timeStamp;
                    SecureNotifyType = type;
                }
            }
            else
            {
                LogModule.LogDebug("没有找到标记{0}  {1}", timeStamp, SecureNotifyType);
                //请求登陆，程序启动的地方解析Data,IsOnLine一直为false
                timeStamp = data.timeStamp;
                SecureNotifyType = type;
            }
        }
    }

    //列表数据，（时间，类型，通行证，备注）
    public List<SafetyNotice> SafetyNoticeList = new List<SafetyNotice>();
    //时间排序后的数据，每隔一天添加一个
    public List<TimeAndData> TimeAndDataList = new List<TimeAndData>();

    //根据类型和时间读取数据
    public void LoadData()
    {
        if (SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }
        if (TimeAndDataList == null)
        {
            TimeAndDataList = new List<TimeAndData>();
        }

        //如果还没有切换账号SafetyNoticeList可向前放回之前账号通知列表
        if (mStrPhone != CppInterface.CppInfoGetter.GetCurrBoxAccount())
        {
            // A reload happens only when the box account differs from the last one seen. An
            // unchanged account keeps the lists as they are, and an empty account is recorded
            // without touching the list or file name, so the next non-empty account triggers a
            // reload.
            mStrPhone = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            if (mStrPhone != "")
            {

                // Each account has its own file under the persistent data path, named after the
                // account with an .ini suffix; every later append and rewrite uses this name.
                strFileName = "/" + mStrPhone + ".ini";
                // Cleared only after an account switch, so a missing or unreadable file leaves an
                // empty list.
                SafetyNoticeList.Clear();
                //从文本中读取所有通知数据
                string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;
                ArrayList arrLine = null;
                if (FileUtils.IsFileExist(strPath))
                {
                    if (FileUtils.ReadStringFromFile(strPath, ref arrLine))
                    {
                        for (int i = 0; i < arrLine.Count; i++)
                        {
                            string strJson = arrLine[i] as string;
                            // Each stored entry holds one JSON-serialized SafetyNotice; entries
                            // that map to null are skipped.
                            SafetyNotice temp = JsonMapper.ToObject<SafetyNotice>(strJson);
                            if (temp != null)
                            {
                                SafetyNoticeList.Add(temp);
                            }
                        }
                    }
                }
                // Sorting also rebuilds the row list and refreshes the window for the new account.
                SortData();
            }
        }
    }
    public SafetyNotice GetSafetyNoticebByIndex(Int32 nIndex)
    {
        if (nIndex < 0 || nIndex >= SafetyNoticeList.Count)
            return null;
        return SafetyNoticeList[nIndex];
    }
    /// <summary>
    /// Linear search for the first notice whose stored time string equals timeStamp exactly and
    /// whose type matches; returns -1 when none does, so the same time written in a different text
    /// form will not match.
    /// </summary>
    public int GetSafetyIndexByTimeAndType(string timeStamp, SafetyNoticeType nType)
    {
        for (Int32 i = 0; i < SafetyNoticeList.Count; ++i)
        {
            if (SafetyNoticeList[i].TimeStamp == timeStamp && SafetyNoticeList[i].NotifyType == (Int32)nType)
                return i;
        }
        return -1;
    }


    public TimeAndData GetStateByIndex(Int32 nIndex)
    {
        if (nIndex < 0 || nIndex >= TimeAndDataList.Count)
            return null;
        return TimeAndDataList[nIndex];
    }

    /// <summary>
    /// 新增消息通知 //add data
    /// </summary>
    /// <param name="msgNotifyInfo">通知信息</param>
    /// <param name="bSort">是否重新排序</param>
    public void AddData(SecureNotifyInfo msgNotifyInfo, bool bSort)
    {
        // Converts a network notice into an unread record; the numeric time stamp is stored as its
        // decimal text.
        SafetyNotice newData = new SafetyNotice();
        newData.State = 0;
        newData.NotifyType = msgNotifyInfo.type;
        newData.Passport = msgNotifyInfo.passport;
        newData.TimeStamp = msgNotifyInfo.timeStamp.ToString();
        newData.Param = msgNotifyInfo.param;

        if (SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }
        SafetyNoticeList.Add(newData);
        string strjson = JsonMapper.ToJson(newData);
        //存储本地并实时更新
        string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;
        // The record is appended to the file named by LoadData, so LoadData must have run for the
        // current account first.
        FileUtils.AppendStringToFile(strPath, strjson);
        // Callers adding several notices can pass false and sort once at the end, since each sort
        // rebuilds the rows and refreshes the UI.
        if (bSort)
        {
            SortData();
        }
    }

    /// <summary>
    /// Per-account file name, set by LoadData; starts empty.
    /// </summary>
    string strFileName = "";
    /// <summary>
    /// Account last loaded, compared against the current box account in LoadData.
    /// </summary>
    string mStrPhone = "";

    /// <summary>
    /// Builds a notice from four strings: kind, passport, time stamp and an extra value, and any
    /// other count adds nothing but still sorts and refreshes. Kind 0 becomes Offline with the
    /// passport masked, and kinds 1 and 2 become Bind and UBind with the extra value masked. A kind
    /// that fails to parse counts as 0, and any other kind gives NotifyType_None with an empty
    /// passport and extra value.
    /// </summary>
    public void AddLogFormCpp(CppMsgStrInfo msg)
    {
        if (msg.infos.Count == 4)
        {
            SafetyNoticeType nType = SafetyNoticeType.NotifyType_None;
            string Passport = "";
            string TimeStamp = "";
            int nInfoType = 0;
            try
            {
                nInfoType = Convert.ToInt32(msg.infos[0]);
            }
            catch (Exception e)
            {
                LogModule.Warn("SafetyNoticeData AddLogFormCpp Convert.ToInt32 msg.infos[0] Except:{0}", e.ToString());
            }
            if (nInfoType == 0)
            {
                nType = SafetyNoticeType.NotifyType_Offline;
                Passport = msg.infos[1];
                TimeStamp = msg.infos[3];
                if (Passport.Length >= 11)
                {
                    // Masking keeps the first three characters and the two at offsets 9 and 10, so
                    // "abcdefghijk" becomes "abc******jk"; shorter values are kept whole.
                    Passport = Passport.Substring(0, 3) + "******" + Passport.Substring(9, 2);
                }
            }
            else if (nInfoType == 1)
            {
                Passport = msg.infos[1];
                TimeStamp = msg.infos[3];
                if (TimeStamp.Length >= 11)
                {
                    TimeStamp = TimeStamp.Substring(0, 3) + "******" + TimeStamp.Substring(9, 2);
                }
                nType = SafetyNoticeType.NotifyType_Bind;
            }
            else if (nInfoType == 2)
            {
                Passport = msg.infos[1];
                TimeStamp = msg.infos[3];
                if (TimeStamp.Length >= 11)
                {
                    TimeStamp = TimeStamp.Substring(0, 3) + "******" + TimeStamp.Substring(9, 2);
                }
                nType = SafetyNoticeType.NotifyType_UBind;
            }

            SafetyNotice newData = new SafetyNotice();
            newData.State = 0;
            newData.NotifyType = (int)nType;
            newData.Passport = Passport;
            // The record's time comes from infos[2]; the local named TimeStamp carries infos[3]
            // and is stored in Param.
            newData.TimeStamp = msg.infos[2];
            newData.Param = TimeStamp;

            if (SafetyNoticeList == null)
            {
                SafetyNoticeList = new List<SafetyNotice>();
            }
            SafetyNoticeList.Add(newData);
            string strjson = JsonMapper.ToJson(newData);
            //存储本地并实时更新
            string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;
            FileUtils.AppendStringToFile(strPath, strjson);
        }
        SortData();
    }

    /// <summary>
    /// 新增消息通知 //add data
    /// </summary>
    /// <param name="data">通知数据</param>
    public void AddData(SafetyNotice data)
    {
        if (SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }
        // Unlike the other overload, this one always sorts after appending.
        SafetyNoticeList.Add(data);
        string strjson = JsonMapper.ToJson(data);
        //存储本地并实时更新
        string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;
        FileUtils.AppendStringToFile(strPath, strjson);

        SortData();
    }



    /// <summary>
    /// 排序
    /// </summary>
    public void SortData()
    {
        // 时间排序 从新到老的排序
        if (SafetyNoticeList.Count > 1)
        {
            // Orders by numeric time stamp, largest first; a stamp that fails to parse counts as 0
            // and sinks to the end. For stamps 200, "x" and 300 the order becomes 300, 200, "x".
            SafetyNoticeList.Sort((left, right) =>
            {
                Int32 compareR = 1;
                long leftTime = 0;
                try
                {
                    leftTime = Convert.ToInt64(left.TimeStamp);
                }
                catch (Exception e)
                {
                    LogModule.Warn("SafetyNoticeData SortData Convert.ToInt64 leftTime Except:{0}", e.ToString());
                }
                long rightTime = 0;
                try
                {
                    rightTime = Convert.ToInt64(right.TimeStamp);
                }
                catch (Exception e)
                {
                    LogModule.Warn("SafetyNoticeData SortData Convert.ToInt64 rightTime Except:{0}", e.ToString());
                }
                if (leftTime > rightTime)
                    compareR = -1;
                else if (leftTime == rightTime)
                {
                    compareR = 0;
                }

                return compareR;
            });
        }
        
        //拆分出时间
        ParseTimeSplite();

        //刷新UI
        GUIBaseWindow window = AppMainScene.GetAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg);
        if (window != null)
            window.Flush();

        //刷新安全中心红点
        GuiMainTopPanel.FlashNoticeState();
    }

    /// <summary>
    /// Flattens the sorted notices into list rows: a date header (state 1, midnight stamp of that
    /// day) before the first notice and whenever the date drops below the previous header's day,
    /// then one notice row (state 0) holding the notice's list index. Notices from days D, D and
    /// D-1 give header D, 0, 1, header D-1, 2. It relies on newest-first order, because a later
    /// date following an earlier one gets no header.
    /// </summary>
    public void ParseTimeSplite()
    {
        //每隔一天插入一个时间数据
        if (TimeAndDataList == null)
        {
            TimeAndDataList = new List<TimeAndData>();
        }
        else
        {
            TimeAndDataList.Clear();
        }

        //默认从当前日期的第一个时间开始的
        DateTime lastDateTime;
        // Overwritten by the first notice, so this starting value only matters for an empty list,
        // where no rows are produced.
        lastDateTime = DateTime.Now.Date;
        for (Int32 i = 0; i < SafetyNoticeList.Count; ++i)
        {
            SafetyNotice data = SafetyNoticeList[i];

            //第一个消息加一条时间数据
            if (i == 0)
            {
                DateTime firstDateTime = Base.TimeStamp.StampToDateTime(data.TimeStamp);
                lastDateTime = firstDateTime.Date;
                TimeAndData TimeData = new TimeAndData();
                TimeData.state = 1;
                TimeData.timeStamp = Base.TimeStamp.DateTimeToStamp(lastDateTime);
                TimeAndDataList.Add(TimeData);
            }
            else
            {
                //如果已经是新的一天了，就加一条时间数据
                DateTime nowTime = Base.TimeStamp.StampToDateTime(data.TimeStamp).Date;
                if (nowTime < lastDateTime)
                {
                    //插入一条时间数据
                    TimeAndData temp = new TimeAndData();
                    temp.state = 1;
                    temp.timeStamp = Base.TimeStamp.DateTimeToStamp(nowTime);
                    TimeAndDataList.Add(temp);
                    lastDateTime = nowTime;
                }
            }
            //插入消息数据
            TimeAndData temp1 = new TimeAndData();
            temp1.state = 0;
            temp1.timeStamp = i;
            TimeAndDataList.Add(temp1);
        }
    }

    /// <summary>
    /// 修改状态
    /// </summary>
    /// <param name="nIndex">索引</param>
    public void ModifyStateByIndex(Int32 nIndex)
    {
        // Marks one notice read in memory, then rewrites the whole file from the list through
        // WriteListToText; an out-of-range index changes nothing in memory, but the file is still
        // rewritten.
        string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;

        //小于缓存区，可以更改
        if (nIndex >= 0 && nIndex < SafetyNoticeList.Count)
        {
            SafetyNotice data = SafetyNoticeList[nIndex];
            data.State = 1;
            string strjson = JsonMapper.ToJson(data);
        }

        FileUtils.WriteListToTextFile(strPath, SafetyNoticeList.Count, WriteListToText);
    }

    /// <summary>
    /// Callback that serializes one notice by list index for the file rewrite; it expects an index
    /// within the list.
    /// </summary>
    public string WriteListToText(Int32 nIndex)
    {
        SafetyNotice data = SafetyNoticeList[nIndex];
        string strjson = JsonMapper.ToJson(data);
        return strjson;
    }

    /// <summary>
    /// Rewrites the file with notices marked read; the marking happens inside WriteListToTextRead
    /// as each index is serialized.
    /// </summary>
    public void ReadAll()
    {
        string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;
        FileUtils.WriteListToTextFile(strPath, SafetyNoticeList.Count, WriteListToTextRead);
    }

    /// <summary>
    /// Sets State to 1 on the in-memory notice as it serializes it, so memory matches the rewritten
    /// file.
    /// </summary>
    public string WriteListToTextRead(Int32 nIndex)
    {
        SafetyNotice data = SafetyNoticeList[nIndex];
        data.State = 1;
        string strjson = JsonMapper.ToJson(data);
        return strjson;
    }

    /// <summary>
    /// Empties the in-memory notices and the account file; TimeAndDataList keeps its rows until the
    /// next SortData.
    /// </summary>
    public void ClearAll()
    {
        SafetyNoticeList.Clear();
        string strPath = Base.PahtUtils.PersistentDataPath() + strFileName;
        FileUtils.WriteStringToFile(strPath, "");
    }

    //获取通知的状态是否已读
    public bool GetNoticeState()
    {
        // True as soon as any notice is unread (State 0); a null or empty list reports nothing
        // unread.
        if (SafetyNoticeList == null)
        {
            return false;
        }

        for (var i = 0; i < SafetyNoticeList.Count; ++i)
        {
            if (SafetyNoticeList[i].State == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Maps a push notification type to the stored notice type; ERROR and any type without a case
    /// become NotifyType_None.
    /// </summary>
    private SafetyNoticeType typeConvert(UmengSecureNotify nType)
    {
        SafetyNoticeType type = SafetyNoticeType.NotifyType_None;
        switch (nType)
        {
            case UmengSecureNotify.UmengSecureNotify_KickBox:
                type = SafetyNoticeType.NotifyType_Offline;
                break;
            case UmengSecureNotify.UmengSecureNotify_Replay:
                type = SafetyNoticeType.NotifyType_Replay;
                break;
            case UmengSecureNotify.UmengSecureNotify_SetEmail:
                type = SafetyNoticeType.NotifyType_SetEmail;
                break;
            case UmengSecureNotify.UmengSecureNotify_SetQuestion:
                type = SafetyNoticeType.NotifyType_SetQuestion;
                break;
            case UmengSecureNotify.UmengSecureNotify_ChangeSecurePhoneApplay:
                type = SafetyNoticeType.NotifyType_ChangeSecurePhoneApplay;
                break;
            case UmengSecureNotify.UmengSecureNotify_ChangeSecurePhone:
                type = SafetyNoticeType.NotifyType_ChangeSecurePhone;
                break;
            case UmengSecureNotify.UmengSecureNotify_ChangeEmail:
                type = SafetyNoticeType.NotifyType_ChangeEmail;
                break;
            case UmengSecureNotify.UmengSecureNotify_ChangeQuestion:
                type = SafetyNoticeType.NotifyType_ChangeQuetion;
                break;
            case UmengSecureNotify.UmengSecureNotify_ChangePassword:
                type = SafetyNoticeType.NotifyType_ChangePassword;
                break;
            case UmengSecureNotify.UmengSecureNotify_AutoUnlockGame:
                type = SafetyNoticeType.NotifyType_AutoUnlockGame;
                break;
            case UmengSecureNotify.UmengSecureNotify_UnbindFromWeb:
                type = SafetyNoticeType.NotifyType_UnbindFromWeb;
                break;
        }
        return type;
    }
}
