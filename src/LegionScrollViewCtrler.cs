/*
 * Lists the player's legion members in myScroller and asks for more as the user scrolls near the
 * end. Update sends the first member-list request once syndicate info exists. AddData clears the
 * receiving flag and calls Refresh, which redraws the counts and reloads the list.
 * ScrollerScrolled asks synMemberData to continue its requests when the scroll position passes the
 * last few rows. Only one such request is pending at a time. Cells read straight from the shared
 * member list in GameManager.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine.UI;

public class LegionScrollViewCtrler : MonoBehaviour, IEnhancedScrollerDelegate
{
    public EnhancedScroller myScroller;
    public Text onlineNumber;
    public Text totalNumber;
    public GameObject arrow1;
    public GameObject arrow2;

    /// <summary>
    /// True while the list is expanded; ButtonClicked flips it.
    /// </summary>
    protected bool isShowing = true;
    /// <summary>
    /// Loaded lazily on the first GetCellView call.
    /// </summary>
    LegionMemberButtonCellView buttonPrefab;
    
    /// <summary>
    /// Used both as the row height and in the paging threshold, so the two stay in step.
    /// </summary>
    public float cellHeight = 122f;
    void Awake()
    {
        onlineNumber.text = "0";
        // Hooked up in Awake so that scroll events reach the paging check from the start.
        myScroller.scrollerScrolled = this.ScrollerScrolled;
    }

    /// <summary>
    /// Largest scroll position seen so far; Reset sets it back to 0.
    /// </summary>
    private float maxPosition;
    /// <summary>
    /// isRequestSent marks that the first list request has gone out. isReceiving marks that a page
    /// request is pending until AddData clears it.
    /// </summary>
    bool isRequestSent = false;
    bool isReceiving = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.syndicateData != null && GameManager.Instance.syndicateData.synAttrInfo != null && !isRequestSent)
        {
            // The flag set below makes this request go out only once until Reset clears it.
            GameManager.Instance.synMemberData.SendSynMemberListRequest(0);
            isRequestSent = true;
        }
    }

    private void Refresh()
    {
        if (GameManager.Instance.synMemberData == null || GameManager.Instance.synMemberData.ListSynMember == null)
        {
            this.totalNumber.text = "0";
            this.onlineNumber.text = "0";
            return;
        }
        // The total comes from the syndicate population, while the online count covers only
        // members already loaded whose nOnline is above 0.
        this.totalNumber.text = GameManager.Instance.syndicateData.synAttrInfo.dwSyndicatePopulation.ToString();
        this.onlineNumber.text = GameManager.Instance.synMemberData.ListSynMember.FindAll(item => item.nOnline > 0).Count.ToString();
        // The scroller is reloaded only when at least one member is loaded.
        if (GameManager.Instance.synMemberData.ListSynMember != null && GameManager.Instance.synMemberData.ListSynMember.Count > 0)
        {
            myScroller.Delegate = this;
            myScroller.ReloadData();
        }
    }



    private void ScrollerScrolled(EnhancedScroller scroller, Vector2 val, float position)
    {
        if (GameManager.Instance.synMemberData == null
            || GameManager.Instance.synMemberData.ListSynMember == null
            || GameManager.Instance.synMemberData.IsAllDataReceived)
            return;
        if (maxPosition < position)
            maxPosition = position;
        // Example: with 20 loaded members, cellHeight 122 and spacing 0, the threshold is (20 - 4)
        // * 122 = 1952, so a request goes out once position reaches 1952.
        if (isReceiving == true)
            return;
        else if (isReceiving == false && this.maxPosition >= position && position >= (GameManager.Instance.synMemberData.ListSynMember.Count - 4) * (cellHeight + myScroller.spacing))
        {
            // Set before the request so that further scroll events don't send it again.
            isReceiving = true;
            GameManager.Instance.synMemberData.ContinueSendQuestIfNotFinished();
        }
    }

    public void Reset()
    {
        isRequestSent = false;
        maxPosition = 0;
    }

    public void AddData()
    {
        isReceiving = false;
        Refresh();
    }

    public void UpdateMemberInfo(GameLogic.LogicObj.SynMember pdata)
    {
        if (GameManager.Instance.synMemberData.ListSynMember == null)
            return;
        // Members are matched by name. An unknown name is not added, but the view still refreshes.
        SynMember base_mem = GameManager.Instance.synMemberData.ListSynMember.Find(item => item.szName.Equals(pdata.szName));
        if (base_mem != null)
            base_mem.UpdateInfo(pdata);
        Refresh();
    }

    public void ButtonClicked()
    {
        // arrow1 shows while the list is collapsed and arrow2 while it is expanded.
        if (this.isShowing)
        {
            this.myScroller.gameObject.SetActive(false);
            this.isShowing = false;
            this.arrow1.SetActive(true);
            this.arrow2.SetActive(false);
        }
        else
        {
            this.myScroller.gameObject.SetActive(true);
            this.isShowing = true;
            this.arrow1.SetActive(false);
            this.arrow2.SetActive(true);
        }
    }

    #region dataset methods

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        if (GameManager.Instance.synMemberData != null && GameManager.Instance.synMemberData.ListSynMember != null)
            return GameManager.Instance.synMemberData.ListSynMember.Count;
        else
            return 0;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellHeight;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        if (buttonPrefab == null)
            buttonPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/SocialView/LegionMemberButton.prefab").GetComponent<LegionMemberButtonCellView>();
        LegionMemberButtonCellView cellView = scroller.GetCellView(buttonPrefab) as LegionMemberButtonCellView;
        // Reads the shared list directly, so dataIndex must be below that list's current Count.
        cellView.SetData(GameManager.Instance.synMemberData.ListSynMember[dataIndex]);
        return cellView;
    }
    #endregion
}
