/*
 * Runs an animated account safety check for the selected bound passport and then shows its result.
 * When a check is needed, SendQuery resets the UI and asks for exam data. Once the
 * PassportExamHadReflash message arrives for that passport, LateUpdate reveals one of seven items
 * every CheckDeltaTime seconds through ShowCheckItem, which also tweens a percentage and a level
 * fill bar. After the last item, one more delay passes before ShowCheckResult swaps panels and
 * moves failing items into a suggested group. When no check is needed, ShowLocalResult lays out
 * all items from stored exam data instead.
 */
using UnityEngine;
using System.Collections.Generic;
using CppMsg;
using AppLogic.MainScene.Passport;

public class AppSafetyCheckDlg : GUIBaseWindow
{
    /// <summary>
    /// Number of items revealed per run and the denominator of the progress fraction, so each
    /// revealed item adds 1/7, about 14 percent.
    /// </summary>
    const short TotalCheckCount = 7;
    /// <summary>
    /// Seconds between revealed items; also passed to each item's Show and used as the wait between
    /// the last item and the result panel.
    /// </summary>
    const float CheckDeltaTime = 1.5f;

    /// <summary>
    /// Sibling slots inside itemListContentPanel: text goes to index 1, and each placed item goes
    /// to index 2, so a later placed item sits above earlier ones, just under the text.
    /// </summary>
    const int textSiblingIndex = 1;
    const int itemSiblingIndex = 2;

    // 检查项id(安全体检配置表的id, 按检查的顺序1-7)
    public const uint itemSafetyLevel = 1;      // 密码强度
    public const uint itemSuggestEmail = 2;     // 密保邮箱
    public const uint itemSuggestQuestion = 3;  // 密保问题
    public const uint itemSuggestSecretKey = 4; // 密保手机
    public const uint itemIdCard = 5;           // 身份证
    public const uint itemLoginLock = 6;        // 登录闸门
    public const uint itemSecretKey = 7;        // 密保卡

    // 说明界面InstructionsDlg的子面板序号
    public enum InstructionsDlgPanelIndex
    {
        GetPasswordProtect = 0,
        GetEmail = 1,
        GetQuestion = 2,
        GetPhone = 3,
        GetValidation = 4,
        CheckPassport = 5,
        AddPassport = 6,        // 添加通行证时忘记密码
        ValidatePassport = 7,   // 验证时更换手机号
    }

    [SerializeField]
    public RectTransform progressPanel;
    public RectTransform progressingPanel;
    public RectTransform contentPanel;
    public RectTransform itemListContentPanel;
    public RectTransform userPanel;
    public GameObject completePanel;

    public RectTransform rotatingSprite;
    public UnityEngine.UI.Image levelImage;
    public UnityEngine.UI.Image levelResultImage0;
    public UnityEngine.UI.Image levelResultImage1;
    public UnityEngine.UI.Image levelResultImage2;

    public UnityEngine.UI.Text progressText;
    public UnityEngine.UI.Text problemsCountText;

    public UnityEngine.UI.Text suggestText;

    public UnityEngine.UI.Text checkingText;

    public GUISafetyCheckPassportInfo guiCurrPassportInfo;
    public GUISafetyCheckPassportList guiPassportList;

    public RectTransform passportInfoRT;
    public RectTransform passportListRT;

    /// <summary>
    /// Cached prefab, loaded by Prefab on first access.
    /// </summary>
    private GameObject _accountListItemPrefab;

    /// <summary>
    /// Anchored y positions captured in Awake; ChangePanelsHeight offsets contentPanel from its
    /// stored value.
    /// </summary>
    private float   progressPanelOriginalHeight;
    private float   contentPanelOriginalHeight;

    /// <summary>
    /// Passport being examined; while it is null, querying, local display and the result panel are
    /// skipped.
    /// </summary>
    private CppMsgPassportInfo m_CurrOperPassportInfo;

    List<AppSafetyCheckItem> itemList;
    /// <summary>
    /// isRefreshing runs from SendQuery until the seventh item is shown and drives spinning and
    /// revealing in LateUpdate; isDataReceived is set only by a message for the current passport.
    /// </summary>
    bool isRefreshing;
    bool isDataReceived;

    /// <summary>
    /// Set after the seventh item; LateUpdate then waits CheckDeltaTime more before calling
    /// ShowCheckResult.
    /// </summary>
    private bool isCheckFinished;

    /// <summary>
    /// checkedCount is also the 1-based id of the latest revealed item, and checkedCount - 1 is its
    /// slot in itemList.
    /// </summary>
    ushort   checkedCount;
    ushort checkedNotPassCount;
    ushort checkedPassCount;

    float fTime;
    float fCheckFinishTime;

    /// <summary>
    /// Last values written by the tween callbacks, used as the start of the next tween so the bars
    /// continue from where they are.
    /// </summary>
    float nowValue;
    float nowLevelValue;

    bool isCurrentItemPassed;

    /// <summary>
    /// Makes the reference time be taken only once when data first arrives, so the first item
    /// appears one interval later.
    /// </summary>
    bool isShowStart;

    /// <summary>
    /// Real time of the latest reveal, or of data arrival before the first one.
    /// </summary>
    float fReferenceTime;

    /// <summary>
    /// Cached exam data, fetched lazily by ShowCheckItem and ShowSuggestedItemIfNeeded and cleared
    /// by ResetUI and SendQuery.
    /// </summary>
    AppLogic.MainScene.AppSafetyCheck.PassportExamData currentPassportExamData;

    /// <summary>
    /// Previously revealed item, which gets LoadFinish when the next one appears.
    /// </summary>
    AppSafetyCheckItem lastItem;

    public GameObject Prefab
    {
        get
        {
            if (_accountListItemPrefab == null)
            {
                _accountListItemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AppSafetyCheck/SafeCheckItem.prefab");
            }
            
            return _accountListItemPrefab;
        }
    }

    void Awake()
    {
        // Clicking the passport header calls ChangePanelsHeight with a flag.
        guiCurrPassportInfo.onClicked = ChangePanelsHeight;

        progressPanelOriginalHeight = progressPanel.anchoredPosition.y;
        contentPanelOriginalHeight = contentPanel.anchoredPosition.y;

        // Both listeners are removed in OnDestroy.
        MessageHelper.AddListener<string>(MessageName.PassportExamHadReflash, OnPassportExamHadReflash);

        MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<string>(MessageName.PassportExamHadReflash, OnPassportExamHadReflash);

        MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();

        bool isContain;

        // Fires on a mouse press, or on an ended first touch while either passport panel is
        // active; a point outside both panels closes the passport list.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && (passportInfoRT.gameObject.activeInHierarchy || passportListRT.gameObject.activeInHierarchy)))
        {
            isContain = RectTransformUtility.RectangleContainsScreenPoint(passportInfoRT, Input.mousePosition) || RectTransformUtility.RectangleContainsScreenPoint(passportListRT, Input.mousePosition);
            if (!isContain)
            {
                CloseMenuInner();
            }
        }
    }

    void CloseMenuInner()
    {

        guiCurrPassportInfo.HidePassportList();
    }

    void OnPassportExamHadReflash(string strPassportName)
    {
        // Replies for any other passport are ignored, so a late reply for a previously selected
        // passport does not start the reveal.
        if (m_CurrOperPassportInfo != null && strPassportName == m_CurrOperPassportInfo.passportName)
        {
            isDataReceived = true;
        }
    }

    void LateUpdate()
    {
        if (isRefreshing)
        {
            // Spins the indicator 150 degrees per second around Vector3.back while waiting or
            // revealing.
            rotatingSprite.Rotate(Vector3.back, Time.deltaTime * 150.0f, Space.Self);

            if (isDataReceived && !isShowStart)
            {
                isShowStart = true;
                fReferenceTime = Time.realtimeSinceStartup;
            }

            if (isDataReceived && checkedCount < TotalCheckCount)
            {
                fTime = Time.realtimeSinceStartup;

                // Whole intervals since the last reveal; for example 3.2 s elapsed at 1.5 s gives
                // 2, so two items are revealed this frame to catch up, each resetting the
                // reference time.
                int multi = Mathf.FloorToInt((fTime - fReferenceTime) / CheckDeltaTime);

                if (multi > 0)
                {
                    for (int i = 0; i < multi; i++)
                    {
                        ShowCheckItem();

                        // Stops catching up once all seven items are shown.
                        if (checkedCount >= TotalCheckCount)
                        {
                            break;
                        }
                    }
                }
            }
        }

        if (isCheckFinished)
        {
            rotatingSprite.Rotate(Vector3.back, Time.deltaTime * 150.0f, Space.Self);

            // The finish wait counts scaled frame time, unlike the reveal timing which uses real
            // time.
            fCheckFinishTime += Time.deltaTime;

            if (fCheckFinishTime > CheckDeltaTime)
            {
                fCheckFinishTime = 0;
                isCheckFinished = false;

                ShowCheckResult();
            }
        }
    }

    /// <summary>
    /// With flag false, contentPanel is lowered by one userPanel height per bound passport beyond
    /// the first; with 3 passports and a 100-unit panel, y drops by 200. With flag true, the stored
    /// y is restored.
    /// </summary>
    void ChangePanelsHeight(bool flag)
    {
        if (!flag)
        {
            float difference = userPanel.rect.height * (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() - 1);
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x,
                contentPanelOriginalHeight - difference);
        }
        else
        {
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x,
                contentPanelOriginalHeight);
        }
    }

    /// <summary>
    /// Resets everything, then waits: with isDataReceived false, LateUpdate only spins until the
    /// reply message arrives. Without a current passport no query is sent.
    /// </summary>
    public void SendQuery()
    {
        ResetUI();

        currentPassportExamData = null;

        isRefreshing = true;
        isCheckFinished = false;

        isDataReceived = false;

        if (m_CurrOperPassportInfo != null)
        {
            AppLogic.MainScene.AppSafetyCheck.MsgPassportExam.SendQuery(m_CurrOperPassportInfo.passportName);
        }
    }

    /// <summary>
    /// Reveals the next item: bumps checkedCount, reuses or creates a pooled item, asks SetData
    /// whether it passed, updates counters and suggestion text, and restarts the progress and level
    /// tweens.
    /// </summary>
    void ShowCheckItem()
    {
        checkedCount++;

        if (itemList == null)
        {
            itemList = new List<AppSafetyCheckItem>();
        }

        if (currentPassportExamData == null)
        {
            currentPassportExamData = Singleton<AppLogic.MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        }

        AppSafetyCheckItem newItem = null;

        // Grows the pool only when it is shorter than the count, otherwise reuses slot
        // checkedCount - 1; new items are spawned off-screen at -Screen.width.
        if (itemList.Count < checkedCount)
        {
            GameObject go = Instantiate(
                Prefab,
                new Vector3(-Screen.width, 0, 0),
                Quaternion.Euler(Vector3.zero)
                ) as GameObject;
            go.transform.SetParent(itemListContentPanel);
            go.transform.localScale = Vector3.one;
            newItem = go.GetComponent<AppSafetyCheckItem>();
            if (newItem)
            {
                itemList.Add(newItem);
            }
        }
        else
        {
            newItem = itemList[checkedCount - 1];
            newItem.gameObject.transform.SetParent(itemListContentPanel);
        }

        // SetData's return is taken as the pass result; item ids follow checkedCount, so checks
        // run in order 1 to 7.
        isCurrentItemPassed = newItem.SetData(checkedCount, m_CurrOperPassportInfo.passportName);

        if (newItem)
        {
            newItem.bItemMovedToSuggestedFlag = false;
            if (lastItem != null)
            {
                lastItem.LoadFinish();
            }
            // Index 2 places the newest item directly under the text.
            newItem.gameObject.transform.SetSiblingIndex(itemSiblingIndex);

            newItem.Show(CheckDeltaTime, true);

            lastItem = newItem;
        }

        if (isCurrentItemPassed)
        {
            checkedPassCount++;
        }

        if (!isCurrentItemPassed)
        {
            // The item with ItemID 7, the same value as itemSecretKey, is not counted in the
            // not-passed suggestion text.
            if (newItem.ItemID != 7)
            {
                checkedNotPassCount++;
                suggestText.text = string.Format(ND.GET_STR(20015), checkedNotPassCount);
            }
        }
        
        // Stopping the running tweens by name keeps two tweens from writing the same bar; the new
        // ones start from the stored current values.
        try
        {
            iTween.StopByName(base.gameObject, "AppSafetyCheckDlgShowCheckItem");
        }
        catch (System.Exception)
        {
            throw;
        }

        try
        {
            iTween.StopByName(base.gameObject, "AppSafetyCheckDlgShowCheckItem2");
        }
        catch (System.Exception)
        {
            throw;
        }

        // For example, checkedCount 3 gives 3/7, about 0.43, which ChangeProgress shows as 43.
        float fNewValue = ((float)checkedCount / TotalCheckCount);
        
        iTween.ValueTo(base.gameObject, iTween.Hash(
            "name", "AppSafetyCheckDlgShowCheckItem",
            "from", nowValue,
            "to", fNewValue,
            "time", 0.5f,
            "onupdate", "ChangeProgress"
        ));

        // With failures reported, the level fill is the level cap times passes over (7 -
        // nNotPasscont); with 2 failures, Center cap 0.67 and 3 passes, that is 0.67 * 3/5, about
        // 0.40. ChangeLevel clamps results above 1.
        if (currentPassportExamData.nNotPasscont > 0)
        {
            float fNewLevelValue = checkedPassCount / ((float)(TotalCheckCount - currentPassportExamData.nNotPasscont));

            float fTotalLevel = 1.0f;

            // Caps are 0.33 for Low, 0.67 for Center and 1 for any other level.
            if (currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.Low)
            {
                fTotalLevel = 0.33f;
            }
            else if (currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.Center)
            {
                fTotalLevel = 0.67f;
            }

            float fLevelValue = fTotalLevel * fNewLevelValue;

            iTween.ValueTo(base.gameObject, iTween.Hash(
                "name", "AppSafetyCheckDlgShowCheckItem2",
                "from", nowLevelValue,
                "to", fLevelValue,
                "time", 0.5f,
                "onupdate", "ChangeLevel"
            ));
        }
        else
        {
            // With no failures, the level fill follows the progress fraction.
            float fLevelValue = ((float)checkedCount / TotalCheckCount);

            iTween.ValueTo(base.gameObject, iTween.Hash(
                "name", "AppSafetyCheckDlgShowCheckItem2",
                "from", nowLevelValue,
                "to", fLevelValue,
                "time", 0.5f,
                "onupdate", "ChangeLevel"
            ));
        }

        // Restarts the interval, so the next item comes CheckDeltaTime from now.
        fReferenceTime = Time.realtimeSinceStartup;

        // Hands off from revealing to the finish wait in LateUpdate.
        if (checkedCount >= TotalCheckCount)
        {
            isRefreshing = false;
            isCheckFinished = true;
        }
    }
    /// <summary>
    /// Lays out all seven items at once from stored exam data, without staggered reveal. The local
    /// exam data variable shadows the field, which stays as ResetUI left it, so
    /// ShowSuggestedItemIfNeeded fetches it again.
    /// </summary>
    void ShowAllCheckItemsByLocalData()
    {
        if (m_CurrOperPassportInfo == null)
        {
            return;
        }

        AppLogic.MainScene.AppSafetyCheck.PassportExamData currentPassportExamData = Singleton<AppLogic.MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        if (currentPassportExamData == null)
        {
            return;
        }

        if (itemList == null)
        {
            itemList = new List<AppSafetyCheckItem>();
        }

        for (int i = 0; i < TotalCheckCount; i++)
        {
            AppSafetyCheckItem newItem = null;
            // Same pooling as ShowCheckItem: slot i holds the item with id i + 1.
            if (itemList.Count <= i)
            {
                GameObject go = Instantiate(
                    Prefab,
                    new Vector3(-Screen.width, 0, 0),
                    Quaternion.Euler(Vector3.zero)
                    ) as GameObject;
                go.transform.SetParent(itemListContentPanel);
                go.transform.localScale = Vector3.one;
                newItem = go.GetComponent<AppSafetyCheckItem>();
                if (newItem)
                {
                    itemList.Add(newItem);
                }
            }
            else
            {
                newItem = itemList[i];
                newItem.gameObject.transform.SetParent(itemListContentPanel);
            }

            if (newItem)
            {
                newItem.bItemMovedToSuggestedFlag = false;
                // Each item goes to index 2, so higher ids end up above lower ones.
                newItem.gameObject.transform.SetSiblingIndex(itemSiblingIndex);
                newItem.SetData((uint)(i+1), m_CurrOperPassportInfo.passportName);

                newItem.Show(CheckDeltaTime, false);
            }
        }

        float fLevelToValue = 1.0f;

        if (currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.Low)
        {
            fLevelToValue = 0.33f;
        }
        else if (currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.Center)
        {
            fLevelToValue = 0.67f;
        }

        // Only the level bar is tweened here, from 0 to the cap; oncomplete calls ShowCheckResult
        // after 0.5 s.
        iTween.ValueTo(base.gameObject, iTween.Hash(
                "name", "AppSafetyCheckDlgShowCheckItem2",
                "from", 0,
                "to", fLevelToValue,
                "time", 0.5f,
                "onupdate", "ChangeLevel",
                "oncomplete", "ShowCheckResult"
            ));
    }

    /// <summary>
    /// iTween onupdate callback: clamps to 0..1, shows the rounded percentage, and stores the value
    /// as the next tween's start.
    /// </summary>
    void ChangeProgress(float value)
    {
        if (value < 0.0f)
        {
            value = 0.0f;
        }
        if (value > 1.0f)
        {
            value = 1.0f;
        }
        progressText.text = (Mathf.RoundToInt(value * 100)).ToString();
        nowValue = value;
    }

    /// <summary>
    /// iTween onupdate callback for the level bar; clamps to 0..1 and stores the value as the next
    /// tween's start.
    /// </summary>
    void ChangeLevel(float value)
    {
        if (value < 0.0f)
        {
            value = 0.0f;
        }
        if (value > 1.0f)
        {
            value = 1.0f;
        }

        levelImage.fillAmount = value;
        nowLevelValue = value;
    }

    void ShowResultPanel()
    {
        if (m_CurrOperPassportInfo == null)
        {
            return;
        }

        AppLogic.MainScene.AppSafetyCheck.PassportExamData currentPassportExamData = Singleton<AppLogic.MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        if (currentPassportExamData == null)
        {
            return;
        }

        // Turns on exactly the image matching accountLevel, or none if the level matches no listed
        // type.
        levelResultImage0.gameObject.SetActive(currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.Low);
        levelResultImage2.gameObject.SetActive(currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.High);
        levelResultImage1.gameObject.SetActive(currentPassportExamData.accountLevel == (int)AppLogic.MainScene.AppSafetyCheck.AccountLevelType.Center);

        problemsCountText.transform.SetSiblingIndex(textSiblingIndex);
        problemsCountText.gameObject.SetActive(true);

        // The text depends only on whether nNotPasscont is zero.
        problemsCountText.text = currentPassportExamData.nNotPasscont == 0 ? 
            Singleton<GameContents>.Get().strDefConfig.GetStrById(20014) : ND.GET_STR(20035);

        // Order matters: ShowSuggestedItemIfNeeded sets bItemMovedToSuggestedFlag, which
        // ChangeDownsideItemsBgBySibling then reads.
        ShowSuggestedItemIfNeeded();
        ChangeDownsideItemsBgBySibling();
    }

    void ShowCheckResult()
    {
        // Switches from the progress view to the completed view before filling in results.
        completePanel.gameObject.SetActive(true);
        progressingPanel.gameObject.SetActive(false);

        ShowResultPanel();
    }

    void ShowLocalResult()
    {
        ResetUI();

        // The local path has no waiting phase, so the spinner and progress panel are hidden right
        // after ResetUI shows them.
        rotatingSprite.gameObject.SetActive(false);
        progressingPanel.gameObject.SetActive(false);

        ShowAllCheckItemsByLocalData();
    }

    /// <summary>
    /// Only password strength, ID card and login lock count as suggestions. One text is used when
    /// login lock alone fails while secret key, ID card and password pass; any other failure among
    /// the three uses the other text.
    /// </summary>
    void ShowSuggestedItemIfNeeded()
    {
        if (currentPassportExamData == null)
        {
            currentPassportExamData = Singleton<AppLogic.MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        }

        bool isNeedToShowSuggestion = !currentPassportExamData.isloginLockPass || !currentPassportExamData.isidCardStatusPass || !currentPassportExamData.ispwdLevelPass;
        
        if (isNeedToShowSuggestion)
        {
            suggestText.transform.SetSiblingIndex(textSiblingIndex);
            suggestText.text = (!currentPassportExamData.isloginLockPass && currentPassportExamData.issecKeyPass && currentPassportExamData.isidCardStatusPass && currentPassportExamData.ispwdLevelPass) ?
                ND.GET_STR(20030) : ND.GET_STR(20034);
        }
        else
        {
            suggestText.gameObject.SetActive(false);
        }

        List<AppSafetyCheckItem> problems = new List<AppSafetyCheckItem>();

        // Failing items are moved to index 2 in the order 1, 5, 6, so the last moved sits nearest
        // the top; the flag marks them for ChangeDownsideItemsBgBySibling.
        if (!currentPassportExamData.ispwdLevelPass)
        {
            AppSafetyCheckItem item1 = itemList.Find(x => x.ItemID == 1);
            item1.transform.SetSiblingIndex(itemSiblingIndex);
            item1.Show(0.0f, false);
            item1.bItemMovedToSuggestedFlag = true;
            problems.Add(item1);
        }

        if (!currentPassportExamData.isidCardStatusPass)
        {
            AppSafetyCheckItem item5 = itemList.Find(x => x.ItemID == 5);
            item5.transform.SetSiblingIndex(itemSiblingIndex);
            item5.Show(0.0f, false);
            item5.bItemMovedToSuggestedFlag = true;
            problems.Add(item5);
        }

        if (!currentPassportExamData.isloginLockPass)
        {
            AppSafetyCheckItem item6 = itemList.Find(x => x.ItemID == 6);
            item6.transform.SetSiblingIndex(itemSiblingIndex);
            item6.Show(0.0f, false);
            item6.bItemMovedToSuggestedFlag = true;
            problems.Add(item6);
        }

        //Change item bg based on the problems-items
        if(problems.Count > 0)
        {
            // One problem gets OnlyOne and two get Begin and End; with three, the middle item
            // keeps whatever position type it already had.
            if (problems.Count == 1)
            {
                problems[0].ListPositionType = AppSafetyCheckItem.ListItemPositionType.OnlyOne;
            }
            else if (problems.Count == 2)
            {
                problems[0].ListPositionType = AppSafetyCheckItem.ListItemPositionType.Begin;
                problems[1].ListPositionType = AppSafetyCheckItem.ListItemPositionType.End;
            }
            else
            {
                problems[0].ListPositionType = AppSafetyCheckItem.ListItemPositionType.Begin;
                problems[problems.Count - 1].ListPositionType = AppSafetyCheckItem.ListItemPositionType.End;
            }

            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].ChangeBgState(problems[i].ListPositionType);
            }
        }
    }

    /// <summary>
    /// Gives the items not moved to suggestions their end backgrounds. The scan keeps the first
    /// unmoved item and the index of the last; if 1, 5 and 6 were moved, item 2 becomes Begin and
    /// item 7 End. Items between them are not changed.
    /// </summary>
    void ChangeDownsideItemsBgBySibling()
    {
        int totalSiblingCount = itemListContentPanel.childCount;
        int beginIndex = 0;
        AppSafetyCheckItem beginItem = null;
        AppSafetyCheckItem changeItem = null;
        //Find the first and the last one not suggestion
        for (int i = 0; i < itemList.Count; i++)
        {
            AppSafetyCheckItem item = itemList[i];
            if (!item.bItemMovedToSuggestedFlag)
            {
                if (beginItem == null)
                {
                    beginItem = item;
                }
                beginIndex = i;
            }
        }

        if(beginItem != null)
        {
            // Matching ids mean the first and last unmoved item are the same, so it is the only
            // one.
            if(beginItem.ItemID == itemList[beginIndex].ItemID)
            {
                beginItem.ListPositionType = AppSafetyCheckItem.ListItemPositionType.OnlyOne;
            }
            else
            {
                changeItem = itemList[beginIndex];
                beginItem.ListPositionType = AppSafetyCheckItem.ListItemPositionType.Begin;
                changeItem.ListPositionType = AppSafetyCheckItem.ListItemPositionType.End;
            }
                        
            beginItem.ChangeBgState(beginItem.ListPositionType);
        }

        if(changeItem != null)
        {
            changeItem.ChangeBgState(changeItem.ListPositionType);
        }
    }

    /// <summary>
    /// Deactivates every pooled item but keeps them in itemList for reuse; does nothing before the
    /// pool exists.
    /// </summary>
    void HideItems()
    {
        if (itemList == null)
        {
            return;
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            GameObject go = itemList[i].gameObject;
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Stops both tweens, drops cached exam data, hides items, restores the waiting text, and
    /// zeroes counters and bars. isCheckFinished and isDataReceived are left as they are; SendQuery
    /// sets them itself.
    /// </summary>
    public void ResetUI()
    {
        try
        {
            iTween.StopByName(base.gameObject, "AppSafetyCheckDlgShowCheckItem");
        }
        catch (System.Exception)
        {
            throw;
        }

        try
        {
            iTween.StopByName(base.gameObject, "AppSafetyCheckDlgShowCheckItem2");
        }
        catch (System.Exception)
        {
            throw;
        }

        currentPassportExamData = null;

        HideItems();

        suggestText.gameObject.SetActive(true);
        suggestText.text = ND.GET_STR(20036);
        suggestText.transform.SetSiblingIndex(textSiblingIndex);

        problemsCountText.gameObject.SetActive(false);

        nowValue = 0.0f;
        checkedCount = 0;
        checkedNotPassCount = 0;
        checkedPassCount = 0;
        fTime = 0.0f;
        isShowStart = false;

        isRefreshing = false;

        completePanel.SetActive(false);

        rotatingSprite.gameObject.SetActive(true);
        progressingPanel.gameObject.SetActive(true);
        
        progressText.text = "0";
        levelImage.fillAmount = 0.0f;
        // Reads the fill back so the next level tween starts from the same value.
        nowLevelValue = levelImage.fillAmount;

        levelResultImage0.gameObject.SetActive(false);
        levelResultImage1.gameObject.SetActive(false);
        levelResultImage2.gameObject.SetActive(false);

        lastItem = null;
    }

    /// <summary>
    /// On first entry the passport is cleared and chosen again by ReflashPassportInfo; on return
    /// the kept passport is queried only if the manager reports that a check is needed.
    /// </summary>
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);

        guiPassportList.gameObject.SetActive(false);

        guiCurrPassportInfo.Init();

        if (!bIsReturn)
        {
            m_CurrOperPassportInfo = null;

            ReflashPassportInfo();
        }
        else
        {
            if (m_CurrOperPassportInfo != null && 
                Singleton<AppLogic.MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.IsNeedCheck(m_CurrOperPassportInfo.passportName))
            {
                SendQuery();
            }
        }
    }

    public override void Leave()
    {

    }

    /// <summary>
    /// Does nothing while inactive. The current passport is looked up again by name; if it is gone
    /// or UNVALID, the default passport is taken and the check starts for it. A still-valid
    /// passport is left as shown. With no passport, a common OK dialog with message id 10180 is
    /// shown, and its result goes to DoReturn.
    /// </summary>
    void ReflashPassportInfo()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 1)
        {
            bool isNeedSwitch = true;

            //如果之前的账号仍存在,仍旧显示之前账号信息
            if (m_CurrOperPassportInfo != null)
            {
                m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
            }

            //如果之前显示账号不存在
            //显示最近的账号信息
            if (m_CurrOperPassportInfo == null || 
                m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                isNeedSwitch = false;
            
                m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetDefaultPassport();
            }

            if (m_CurrOperPassportInfo != null && !isNeedSwitch)
            {
                TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
            }
            else if (m_CurrOperPassportInfo == null)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(
                    10180,
                    DoReturn, "");
            }
        }
        else
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(
                10180,
                DoReturn, "");
        }
    }

    /// <summary>
    /// Static entry point that forwards to the dialog instance found in the scene, and does nothing
    /// when none exists.
    /// </summary>
    public static void TempleChangeCurrPassport(CppMsgPassportInfo info)
    {
        AppSafetyCheckDlg checkDlg = GameObject.FindObjectOfType(typeof(AppSafetyCheckDlg)) as AppSafetyCheckDlg;
        if (checkDlg != null)
        {
            checkDlg.TempleChangeCurrPassportInner(info);
        }
    }

    /// <summary>
    /// Stores the passport first, even when it is null, and stops then. Otherwise it updates the
    /// header and list, closes the list, and shows stored results or starts a query depending on
    /// IsNeedCheck.
    /// </summary>
    void TempleChangeCurrPassportInner(CppMsgPassportInfo info)
    {
        m_CurrOperPassportInfo = info;

        if (m_CurrOperPassportInfo == null)
        {
            return;
        }

        guiCurrPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo);
        guiPassportList.AddInfoToList(m_CurrOperPassportInfo.passportName);

        guiCurrPassportInfo.HidePassportList();
        
        if (!Singleton<AppLogic.MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.IsNeedCheck(m_CurrOperPassportInfo.passportName))
        {
            ShowLocalResult();
        }
        else
        {
            SendQuery();
        }
    }

    void DoReturn(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Only the OK result leaves the dialog; any other result is ignored.
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            BtnReturnClick();
        }
    }
}
