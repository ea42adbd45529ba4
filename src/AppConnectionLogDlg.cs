/*
 * Shows the login history of one bound passport as a scrolling list of entries grouped under day
 * and year headings, with pull-to-refresh and a passport picker. Choosing a passport (Init through
 * ReflashPassportInfo, or the static TempleChangeCurrPassport) stores it in
 * m_CurrOperPassportInfo, clears the list, loads the stored records and sends a query. OnUpdate
 * then rebuilds the list with Refresh once loginRecordData stops reporting IsReceivingMessage.
 * Pulling the list down past its top grows refreshTip, and releasing it tall enough sends a new
 * query the same way. Created rows and headings are tracked in logPool and spliterPool, so each
 * rebuild destroys the previous ones first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using AppLogic.MainScene.ConnectionLog;
using Base.Elroria;
using Base;
using MyGUI.CommonDlg;
using AppLogic.MainScene.Passport;

public class AppConnectionLogDlg : GUIBaseWindow
{
    private const string today = "今天";
    private const string yesterday = "昨天";
    private const string upToDate = "已更新到最新内容";
    /// <summary>
    /// Prefab component loaded on first use by AddLogItem and reused for every later row.
    /// </summary>
    private AppConnectionLogItem _logItemPrefab;
    /// <summary>
    /// Every heading instantiated by AddSpliter and AddYearSpliter; ClearAll destroys the objects
    /// and empties the list.
    /// </summary>
    private List<GameObject> spliterPool = new List<GameObject>();
    /// <summary>
    /// Rows created by AddLogItem, destroyed together with the headings on each rebuild.
    /// </summary>
    private List<AppConnectionLogItem> logPool = new List<AppConnectionLogItem>();
    public Transform contentNode;
    /// <summary>
    /// Heading prefab shared by AddSpliter and AddYearSpliter, loaded by whichever of them runs
    /// first.
    /// </summary>
    private AppConnectionLogSpliter _spliter;
    /// <summary>
    /// Default pull-to-refresh texts; Awake replaces these three with configured strings when the
    /// string config is available.
    /// </summary>
    private string lastUpdateTag = "上次更新:";
    private string pull = "下拉刷新...";
    private string release = "释放刷新...";
    public ScrollRect scrollRect;
    public ScrollRectDelegate scrollRectDelegate;
    public RectTransform refreshTip;
    public AppConnectionLogInformationDlg infoDlg;
    public GUIConnectionLogPassportInfo guiCurrPassportInfo;
    public GUIConnectionLogPassportList guiPassportList;
    public RectTransform passportInfoRT;
    public RectTransform passportListRT;
    public Image arrow;
    public Text pullrefreshText;
    public Text lastdateText;
    public GameObject noRecord;
    public RectTransform contentPanel;
    public RectTransform userPanel;
    /// <summary>
    /// Despite its name, holds contentPanel's anchored Y position captured in Awake;
    /// ChangePanelsHeight offsets from it and restores it.
    /// </summary>
    private float contentPanelOriginalHeight;
    /// <summary>
    /// Set when a query is sent; OnUpdate consumes it with one Refresh after IsReceivingMessage
    /// turns false.
    /// </summary>
    private bool isNeedUpdate;
    /// <summary>
    /// Vertical drag distance since OnBeginDrag, start Y minus current Y, so pulling downward makes
    /// it positive.
    /// </summary>
    private float fDelta;
    private float fStartPos;
    /// <summary>
    /// Guards Release so the arrow and texts switch only once per crossing of the threshold; Pull
    /// clears it.
    /// </summary>
    private bool isReleaseFlagShow;
    /// <summary>
    /// Passport whose records are shown; null until ReflashPassportInfo or TempleChangeCurrPassport
    /// picks one, and reset by Leave.
    /// </summary>
    private  CppMsg.CppMsgPassportInfo m_CurrOperPassportInfo;

    void Awake()
    {
        GameContent.Config.StrDefConfig strDefConfig = Singleton<GameContents>.Get().strDefConfig;
        if (strDefConfig != null)
        {
            pull = strDefConfig.GetStrById(20010);
            release = strDefConfig.GetStrById(20011);
            lastUpdateTag = strDefConfig.GetStrById(20012);
        }
        // The drag callbacks drive the pull-to-refresh tip; the passport header's click toggles
        // the content panel offset.
        scrollRectDelegate.onBeginDrag = new ScrollRectDelegate.OnBeginDragDelegate(OnBeginDrag);
        scrollRectDelegate.onEndDrag = new ScrollRectDelegate.OnEndDragDelegate(OnEndDrag);
        scrollRectDelegate.onDrag = new ScrollRectDelegate.OnDragDelegate(OnDrag);
        guiCurrPassportInfo.onClicked = new GUIConnectionLogPassportInfo.OnClickDele(ChangePanelsHeight);
        contentPanelOriginalHeight = contentPanel.anchoredPosition.y;
        if (infoDlg != null) infoDlg.gameObject.SetActive(false);
    }

    void Start()
    {
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        // A pending rebuild waits until loading finishes; clearing the flag before Refresh means
        // it runs once per query.
        if (!AppManager.Instance.loginRecordData.IsReceivingMessage && isNeedUpdate)
        {
            isNeedUpdate = false;
            Refresh();
        }
        // Any mouse press, or a finished touch while either passport panel is shown, closes the
        // passport list when the point lies outside both panels; the hit test uses
        // Input.mousePosition for touches too.
        if (Input.GetMouseButtonDown(0) ||
            (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended
            && (passportInfoRT.gameObject.activeInHierarchy || passportListRT.gameObject.activeInHierarchy)))
        {
            bool isContainMousePosition = RectTransformUtility.RectangleContainsScreenPoint(passportInfoRT, Input.mousePosition)
                || RectTransformUtility.RectangleContainsScreenPoint(passportListRT, Input.mousePosition);
            if (!isContainMousePosition) CloseMenuInner();
        }
    }

    void CloseMenuInner()
    {
        guiCurrPassportInfo.HidePassportList();
    }

    void ChangePanelsHeight(bool flag)
    {
        // False shifts the content panel by one user row for each bound passport beyond the first:
        // with rows 80 high and 3 passports the offset is 80 * 2 = 160, so Y becomes the captured
        // value minus 160. True restores the captured position.
        if (flag == false)
        {
            float offset = userPanel.rect.height * (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() - 1);
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x, contentPanelOriginalHeight - offset);
        }
        else
        {
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x, contentPanelOriginalHeight);
        }
    }

    void ClearAll()
    {
        // Destroys every row and heading from the last build so a rebuild starts from an empty
        // content node.
        for (int i = 0; i < logPool.Count; i++)
        {
            GameObject.Destroy(logPool[i].gameObject);
        }
        logPool.Clear();

        for (int i = 0; i < spliterPool.Count; i++)
        {
            GameObject.Destroy(spliterPool[i].gameObject);
        }
        spliterPool.Clear();
    }

    /// <summary>
    /// Rebuilds the list from loginRecordData.LogList. tmpTime holds the date of the current group,
    /// and a day heading is added only when an entry's date is earlier than it, so for newest-first
    /// data each day gets one heading and an entry dated later than the group gets none. A year
    /// heading goes before the day heading when the year drops, and before the first entry when its
    /// year is older than the current UTC year. For entries on day D, D, then the last day of the
    /// previous year: the first D gets a day heading, the second none, the third a year heading and
    /// then a day heading.
    /// </summary>
    void Refresh()
    {
        ClearAll();
        DateTime tmpTime = DateTime.Now.Date;

        List<AppLogic.MainScene.ConnectionLog.LoginRecordLog> list = AppManager.Instance.loginRecordData.LogList;
        if (list != null && list.Count > 0)
        {
            noRecord.SetActive(false);
            for (int i = 0; i < list.Count; i++)
            {
                AppLogic.MainScene.ConnectionLog.LoginRecordLog msg = list[i];
                if (i == 0)
                {
                    // The first entry always opens a group, so it always gets a day heading.
                    tmpTime = TimeStamp.StampToDateTime(msg.loginTimestamp.ToString()).Date;
                    if (tmpTime.Year < DateTime.UtcNow.Year) AddYearSpliter(tmpTime.Year);
                    AddSpliter(msg.loginTimestamp.ToString());
                }
                else
                {
                    DateTime temp = TimeStamp.StampToDateTime(msg.loginTimestamp.ToString()).Date;
                    if (temp < tmpTime)
                    {
                        if (temp.Year < tmpTime.Year) AddYearSpliter(temp.Year);
                        AddSpliter(msg.loginTimestamp.ToString());
                        tmpTime = temp;
                    }
                }
                // Only the first row receives true for its flag argument.
                AddLogItem(msg, i == 0);
            }
        }
        else
        {
            // A null or empty log shows the no-record placeholder instead of rows.
            noRecord.SetActive(true);
        }
        // Collapses the refresh tip and records the rebuild time, which Pull and Release show
        // after the last-update label.
        RefreshTipMoveback();
        PlayerPreferenceData.ConnectionLogLastUpdateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// Loads the stored records for the chosen passport, marks loading as in progress and sends a
    /// LOGIN record query; isNeedUpdate makes OnUpdate rebuild the list once IsReceivingMessage is
    /// false again. Does nothing when no passport is chosen.
    /// </summary>
    void RefreshAndQueryData()
    {
        if (m_CurrOperPassportInfo != null) {
            AppManager.Instance.loginRecordData.LoadFile(m_CurrOperPassportInfo.passportName);
            AppManager.Instance.loginRecordData.IsReceivingMessage = true;
            isNeedUpdate = true;
            MsgLoginRecord.SendQuery(m_CurrOperPassportInfo.passportName, NetMsg.RecordType.LOGIN);
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
        // Hides the passport list, then picks a passport and starts loading its records.
        guiPassportList.gameObject.SetActive(false);
        guiCurrPassportInfo.Init();
        ReflashPassportInfo();
    }

    public override void Leave()
    {
        // Forgetting the passport makes the next ReflashPassportInfo fall back to the current or
        // the first passport.
        m_CurrOperPassportInfo = null;
    }

    public void Initalize()
    {
        // Sends a query for the current passport without setting isNeedUpdate, so this call alone
        // does not make OnUpdate rebuild the list.
        if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetCurrPassport() != null)
        {
            MsgLoginRecord.SendQuery(AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetCurrPassport().passportName, NetMsg.RecordType.LOGIN);
        }
    }

    void AddLogItem(AppLogic.MainScene.ConnectionLog.LoginRecordLog msg, bool flag)
    {
        if (_logItemPrefab == null)
        {
            _logItemPrefab = ResManager.LoadAsset<GameObject>(@"Prefab/GUI/AppMainScene/AppConnectionLog/AppConnectionLogItem.prefab").GetComponent<AppConnectionLogItem>();
        }
        GameObject logItem = GameObject.Instantiate(_logItemPrefab.gameObject);
        // SetParent keeps world scale by default, so the local scale is reset to one after
        // parenting.
        logItem.transform.SetParent(contentNode);
        logItem.transform.localScale = Vector3.one;
        AppConnectionLogItem item = logItem.GetComponent<AppConnectionLogItem>();
        item.SetData(msg.serverName, msg.ip, msg.loginTimestamp.ToString(), msg.loginDevice, msg.location, flag,msg.passportName);
        // Clicking a row opens the detail dialog through ShowInfo.
        item.onClick = ShowInfo;
        logPool.Add(item);
    }

    void AddSpliter(string time)
    {
        // The heading shows the date converted from the entry's timestamp string.
        DateTime value = TimeStamp.StampToDateTime(time);
        if (_spliter == null)
        {
            _spliter = ResManager.LoadAsset<GameObject>(@"Prefab/GUI/AppMainScene/AppConnectionLog/SpliterText.prefab").GetComponent<AppConnectionLogSpliter>();
        }
        GameObject go = GameObject.Instantiate(_spliter.gameObject);
        go.transform.SetParent(contentNode);
        go.transform.localScale = Vector3.one;
        AppConnectionLogSpliter spliter = go.GetComponent<AppConnectionLogSpliter>();
        spliter.SetData(value);
        spliterPool.Add(go);
    }

    void AddYearSpliter(int value)
    {
        if (_spliter == null)
        {
            _spliter = ResManager.LoadAsset<GameObject>(@"Prefab/GUI/AppMainScene/AppConnectionLog/SpliterText.prefab").GetComponent<AppConnectionLogSpliter>();
        }
        GameObject go = GameObject.Instantiate(_spliter.gameObject);
        go.transform.SetParent(contentNode);
        go.transform.localScale = Vector3.one;
        AppConnectionLogSpliter spliter = go.GetComponent<AppConnectionLogSpliter>();
        // Same instantiation as AddSpliter, but the heading shows only the year.
        spliter.SetYear(value);
        spliterPool.Add(go);
    }

    #region scrollview操作
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Remembers where the drag began so OnDrag can measure how far the list is pulled.
        fStartPos = eventData.position.y;
        fDelta = 0;
        Pull();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        scrollRect.vertical = true;
        // A release starts a refresh only when the tip is at least 100 tall and the list is
        // scrolled to its top; otherwise the tip springs back.
        if (refreshTip.rect.height >= 100 && scrollRect.verticalNormalizedPosition >= 1f)
        {
            // While a query is already in flight, nothing is sent and the tip is not moved back
            // here.
            if (!AppManager.Instance.loginRecordData.IsReceivingMessage)
            {
                isNeedUpdate = true;
                AppManager.Instance.loginRecordData.IsReceivingMessage = true;
                if (m_CurrOperPassportInfo != null)
                    MsgLoginRecord.SendQuery(m_CurrOperPassportInfo.passportName, NetMsg.RecordType.LOGIN);
            }
        }
        else
        {
            RefreshTipMoveback();
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // At 180 or more while still moving down, the release prompt shows; below 180 while moving
        // up, the pull prompt returns. A drag from Y 600 to 400 gives fDelta 200 and, moving down,
        // shows the release prompt.
        fDelta = fStartPos - eventData.position.y;
        if (fDelta >= 180f && eventData.delta.y < 0)
        {
            Release();
        }
        else if (fDelta < 180f && eventData.delta.y > 0)
        {
            Pull();
        }
        // The tip's height follows the content's local Y through RefreshTipChangeHeight.
        float delta = scrollRect.content.localPosition.y;
        RefreshTipChangeHeight(delta);
    }

    void Pull()
    {
        // Upright arrow and pull text; the last update time comes from PlayerPreferenceData,
        // written by Refresh.
        arrow.transform.localRotation = Quaternion.Euler(Vector3.zero);

        pullrefreshText.text = pull;
        lastdateText.text = this.lastUpdateTag + PlayerPreferenceData.ConnectionLogLastUpdateDate;
        isReleaseFlagShow = false;
    }

    void Release()
    {
        if (!isReleaseFlagShow)
        {
            // Turns the arrow 180 degrees around Z for the release prompt.
            arrow.transform.localRotation = Quaternion.Euler(Vector3.forward * 180f);

            pullrefreshText.text = release;
            lastdateText.text = this.lastUpdateTag + PlayerPreferenceData.ConnectionLogLastUpdateDate;
            isReleaseFlagShow = true;
        }
    }

    //动态修改刷新高度
    void RefreshTipChangeHeight(float value)
    {
        // Positive values clamp to zero and the negated value becomes the height, so -120 gives a
        // tip 120 tall and 50 gives 0.
        if (value > 0) value = 0;
        refreshTip.sizeDelta = new Vector2(refreshTip.sizeDelta.x, -value);
    }
    //刷新高度回弹
    void RefreshTipMoveback()
    {
        // iTween interpolates from the tip's current height to 0 over 0.4 seconds and passes each
        // value to RefreshTipChangeHeight, which it finds by method name, so renaming that method
        // breaks the tween.
        iTween.ValueTo(gameObject, iTween.Hash("from", refreshTip.sizeDelta.y, "to", 0, "time", 0.4f, "easetype", iTween.EaseType.easeOutSine, "onupdate", "RefreshTipChangeHeight"));
    }
    #endregion

    void ShowInfo(AppConnectionLogItem item)
    {
        infoDlg.SetData(item);
        // The lockdown button opens SecretLockDlg with this dialog given as the one to return to.
        infoDlg.onLockdownClicked = () => AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.SecretLockDlg, null, AppLogic.AppMainScene.EnumSubDlg.ConnectionLogDlg, false);
        infoDlg.gameObject.SetActive(true);
    }

    void ReflashPassportInfo()
    {
        // Skipped while the dialog is inactive in the hierarchy.
        if (!this.gameObject.activeInHierarchy) return;
        // With at least one bound passport, keeps the previous choice re-fetched by name, else the
        // current passport, else the first one; with none, shows message 10180 and leaves the
        // dialog when it is confirmed.
        if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() >= 1)
        {
            if (m_CurrOperPassportInfo != null) {
                m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
            }
            if (m_CurrOperPassportInfo == null) {
                m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetCurrPassport();
            }
            if (m_CurrOperPassportInfo == null) {
                m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(0);
            }

            if (m_CurrOperPassportInfo != null) {                
                TempleChangeCurrPassportInner( m_CurrOperPassportInfo );
            }
        }
        else
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn);
        }
    }

    public static void TempleChangeCurrPassport(CppMsg.CppMsgPassportInfo info)
    {
        // Finds an active instance of this dialog in the loaded scene and switches it; does
        // nothing when none is found.
        AppConnectionLogDlg dlg = UnityEngine.Object.FindObjectOfType(typeof(AppConnectionLogDlg)) as AppConnectionLogDlg;
        if (dlg != null) {
            dlg.TempleChangeCurrPassportInner(info);
        }
    }

    /// <summary>
    /// The passport is stored before the header, list and query read it, and the old rows are
    /// cleared before new records load. info must not be null, since its passportName is read.
    /// </summary>
    void TempleChangeCurrPassportInner(CppMsg.CppMsgPassportInfo info) {
        m_CurrOperPassportInfo = info;
        guiCurrPassportInfo.SetCurrPassportInfo( m_CurrOperPassportInfo );
        guiPassportList.AddInfoToList( m_CurrOperPassportInfo.passportName );
        guiCurrPassportInfo.HidePassportList();
        ClearAll();
        RefreshAndQueryData();
    }
    void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Only OK leaves the dialog; BtnReturnClick comes from the base window.
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            BtnReturnClick();
        }
    }
}
