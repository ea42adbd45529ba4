using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using System.Collections;
using GameLogic;
using Data;

/// <summary>
/// Feeds the recent-login server list to an EnhancedScroller, showing at most 3 rows until ShowAll
/// is used.
/// </summary>
public class MainViewRecentListManager : MonoBehaviour, IEnhancedScrollerDelegate
{
    #region Public API
    public delegate void OnCellClickDelegate(int id);
    #endregion

    private SmallList<RecentLoginServerXmlData> _data;
    public EnhancedScroller myScroller;
    public Button showAllButton;
    public OnCellClickDelegate onCellClick;
    private RecentButtonCellView prefab;
    private bool isShowAll = false;

    void Start()
    {
    }
    void Update()
    {
    }
    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="data"></param>
    private void CellClicked(ServerScrollerData data)
    {
        // The selection is stored on GameManager before the broadcast, and the broadcast reads the
        // name back from that stored value.
        Singleton<GameManager>.Instance.lastServerScrollerData = data;
        Singleton<GameManager>.Instance.IsLoginFromRecentList = true;
        if (onCellClick != null)
        {
            onCellClick(data.id);
        }
        MessageHelper.Broadcast<string>(MessageName.SelectGameServerFinish, Singleton<GameManager>.Instance.lastServerScrollerData.name);
    }

    public void Refresh2()
    {
        _data = new SmallList<RecentLoginServerXmlData>();
        var gm = Singleton<GameManager>.Instance;
        var count = gm.serverListData.RecentList.Count;
        for (var i = 0; i < count; i++)
        {
            RecentLoginServerXmlData data = gm.serverListData.RecentList[i];
            _data.Add(data);
        }
        // The show-all button is needed only when more than 3 servers exist and the full list is
        // not already shown.
        if (isShowAll || _data.Count <= 3)
        {
            showAllButton.gameObject.SetActive(false);
        }
        else
        {
            showAllButton.gameObject.SetActive(true);
        }
        if (_data.Count == 0)
        {
            // An empty recent list hides this whole object.
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
        }

        // The delegate must be set before ReloadData, which calls GetNumberOfCells and GetCellView
        // on it.
        myScroller.Delegate = this;
        myScroller.ReloadData();
        // A value of 1 scrolls to the top of a vertical list.
        myScroller.ScrollRect.verticalNormalizedPosition = 1;
        // Online status is fetched after the first draw, then the list reloads so the cells can
        // show it.
        StartCoroutine(SetOnlineStatus());
    }

    /// <summary>
    /// 显示全部
    /// </summary>
    public void ShowAll()
    {
        showAllButton.gameObject.SetActive(false);
        LocalRefresh(true);
    }
    public void LocalRefresh(bool showallFlag)
    {
        isShowAll = showallFlag;
        myScroller.Delegate = this;
        myScroller.ReloadData();
    }


    /// <summary>
    /// 重置界面
    /// </summary>
    public void Reset()
    {
        isShowAll = false;
    }

    private IEnumerator ReloadForOnlineStatus()
    {
        myScroller.ReloadData();
        yield return null;
    }
    private IEnumerator SetOnlineStatus()
    {
        yield return StartCoroutine(Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStatus());
        yield return StartCoroutine(ReloadForOnlineStatus());
    }


    #region EnhancedScroller Handlers
    /// <summary>
    /// This tells the scroller the number of cells that should have room allocated. In this example, we'll
    /// just use the number of items in our List.
    /// </summary>
    /// <param name="scroller">The scroller that is requesting the data size</param>
    /// <returns>The number of cells</returns>
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        int count = _data.Count;
        // Keep this cap in step with the 3 used for the show-all button in Refresh2.
        if (!isShowAll && count > 3)
        {
            count = 3;
        }
        return count;
    }

    /// <summary>
    /// This tells the scroller what the size of a given cell will be. Cells can be any size and do not have
    /// to be uniform. For vertical scrollers the cell size will be the height. For horizontal scrollers the
    /// cell size will be the width.
    /// </summary>
    /// <param name="scroller">The scroller requesting the cell size</param>
    /// <param name="dataIndex">The index of the data that the scroller is requesting</param>
    /// <returns>The size of the cell</returns>
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        //按钮高度 + 间距
        return 142f + 16f;
    }

    /// <summary>
    /// Gets the cell to be displayed. You can have numerous cell types, allowing variable cell sizes
    /// </summary>
    /// <param name="scroller">The scroller requesting the cell</param>
    /// <param name="dataIndex">The index of the data that the scroller is requesting</param>
    /// <param name="cellIndex">The index of the list. This will likely be different from the dataIndex if the scroller is looping</param>
    /// <returns>The cell for the scroller to use</returns>
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        if (prefab == null)
        {
            // The cell prefab is loaded once and cached; if loading fails, the method returns null
            // for that cell.
            GameObject prefabObject = ResManager.LoadAsset<GameObject>("Prefab/GUI/ServerDialog/RecentServerButton.prefab");
            if (prefabObject != null)
            {
                prefab = prefabObject.GetComponent<RecentButtonCellView>();
            }
        }
        if (prefab != null)
        {
            var cellView = scroller.GetCellView(prefab) as RecentButtonCellView;
            if (cellView != null)
            {
                cellView.gameObject.SetActive(true);
                cellView.SetData(_data[dataIndex]);
                cellView.onCellClick = CellClicked;
                return cellView;
            }
        }
        return null;
    }
    #endregion
}
