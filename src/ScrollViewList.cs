/*
 * Builds a vertical list inside a ScrollRect by stacking RectTransforms top-down with a fixed gap
 * and resizing the content to fit. Items are either added built with AddItem or queued as factory
 * delegates with AddItemAsyc. For queued items, Update then builds only enough to fill the
 * viewport, taking them from the end or the start of the queue depending on the display type. The
 * rest stay queued and are built in batches when the list is dragged past its top (Last) or bottom
 * (First). Clear hides items into a reuse pool that GetItemObj draws from, whereas DeleteAll
 * destroys them.
 */
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using ScrollView;

/// <summary>
///  <remarks>由于Update不能正常工作，使用重新加载子节点方式代替，所有滑动之后会有一个延迟加载</remarks>
/// </summary>
[RequireComponent(typeof(Mask))]
[RequireComponent(typeof(ScrollRect))]
public class ScrollViewList : MonoBehaviour,IEndDragHandler
{
    /// <summary>
    /// A queued item: the delegate that builds its RectTransform when called with param.
    /// </summary>
    public class CachItemData
    {
        public ActionScrollView<object> delegatAction;
        public object param;
    }

    /// <summary>
    /// Pool of hidden items, filled by Clear and drained first by GetItemObj.
    /// </summary>
    private List<RectTransform> m_CachRectTransforms = new List<RectTransform>();
    //ScrollRect
    public ScrollRect scrollRect;
    /// <summary>
    /// Items currently laid out, top to bottom; index 0 sits at y 0 and each later item sits lower.
    /// </summary>
    private readonly List<RectTransform> m_RectTransforms = new List<RectTransform>();
    private readonly List<RectTransform> m_WaitRectTransforms = new List<RectTransform>();
    /// <summary>
    /// Queued items not yet built; Last mode takes them from the end, First mode from the front.
    /// </summary>
    private readonly List<CachItemData> m_CachItemDatas = new List<CachItemData>();
    //间隔
    public float space;

    /// <summary>
    /// Allows ScrollRectValueChange to load one batch; it is cleared when an overscroll is seen and
    /// set again only at the end of AdjustScrollContent.
    /// </summary>
    private bool m_CanOpt = true;

    /// <summary>
    /// Content size captured in Awake, used as the content size whenever the items fit in less
    /// space.
    /// </summary>
    private Vector2? m_scrollContentSize;
    public Vector2? scrollContentSize
    {
        get
        {
            if (!m_scrollContentSize.HasValue)
            {
                m_scrollContentSize = scrollRect.content.sizeDelta;
            }
            return m_scrollContentSize;
        }
    }

    void Awake()
    {
        if (scrollRect == null)
        {
            scrollRect = gameObject.GetComponent<ScrollRect>();
        }
        // Records the designed content size before any items change it.
        m_scrollContentSize = scrollRect.content.sizeDelta;
        scrollRect.onValueChanged.AddListener(ScrollRectValueChange);
    }

    // Use this for initialization
    void Start()
    {
    }

    void OnDestroy()
    {
        scrollRect.onValueChanged.RemoveListener(ScrollRectValueChange);
    }

    void Update()
    {
        // Queued items are built at most once per frame, after every AddItemAsyc call made earlier
        // in that frame.
        if( m_UpdateData )
        {
            RefreshWaitItem();
            m_UpdateData = false;
        }
    }

    /// <summary>
    /// The item is appended and everything is laid out again. The type is then cast to a normalized
    /// position, which scrolls to the bottom for Last (0) and to the top for First (1).
    /// </summary>
    public void AddItem(RectTransform rtf, DisplayPositionType type = DisplayPositionType.Last)
    {
        m_DisplayPositionType = type;
        Vector2 item_pos = Vector2.zero;
        if (m_RectTransforms.Count != 0)
        {
            item_pos = m_RectTransforms[m_RectTransforms.Count - 1].anchoredPosition;
            item_pos.y -= ( m_RectTransforms[m_RectTransforms.Count - 1 ].rect.size.y + space );
        }
        rtf.anchoredPosition = item_pos;
        m_RectTransforms.Add(rtf);
        AdjustScrollContent();
        scrollRect.verticalNormalizedPosition = (float)type;
    }

    private bool m_UpdateData = false;
    /// <summary>
    /// 异步添加节点保存节点数据
    /// </summary>
    /// <param name="delegatAction"></param>
    /// <param name="param"></param>
    /// <param name="type"></param>
    public void AddItemAsyc(ActionScrollView<object> delegatAction, object param, DisplayPositionType type = DisplayPositionType.Last)
    {
        // The display type is stored even when delegatAction is null and the item is dropped.
        m_DisplayPositionType = type;
        if ( delegatAction != null )
        {
            CachItemData cach_data = new CachItemData();
            cach_data.delegatAction = delegatAction;
            cach_data.param = param;
            m_CachItemDatas.Add(cach_data);
            m_UpdateData = true;
        }
    }

    /// <summary>
    /// 存储的显示数量
    /// </summary>
    private int m_CurMaxItemAmount;
    /// <summary>
    /// 刷新等待显示的节点
    /// </summary>
    private void RefreshWaitItem()
    {
        if( m_CachItemDatas.Count <= 0 )
        {
            return;
        }
        Vector2 item_pos = Vector2.zero;
        List<RectTransform> showList = new List<RectTransform>();
        int index = 0;
        // Last walks the queue backward from the newest item, while First walks forward from the
        // oldest.
        if (m_DisplayPositionType == DisplayPositionType.Last)
        {
            index = m_CachItemDatas.Count - 1;
        }
        while (true)
        {
            CachItemData cach_data = m_CachItemDatas[index];
            {
                if (cach_data != null)
                {
                    if (cach_data.delegatAction != null)
                    {
                        // Items are built only while the summed height is within the viewport
                        // height; past that point the loop keeps walking without building more.
                        // With a 300 viewport and 100-high items, items are built at sums 0, 100,
                        // 200 and 300, so four are built.
                        if (item_pos.y <= scrollRect.viewport.rect.size.y)
                        {
                            RectTransform newTrans = cach_data.delegatAction(cach_data.param) as RectTransform;
                            showList.Add(newTrans);
                            item_pos.y += (newTrans.rect.size.y );
                        }
                        if (m_DisplayPositionType == DisplayPositionType.Last)
                        {
                            index--;
                            if (index < 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            index++;
                            if (index >= m_CachItemDatas.Count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        // The number of items that filled the viewport becomes the batch size for later loading on
        // scroll.
        m_CurMaxItemAmount = showList.Count ;
        //刷新全部数据,从后往前
        if ( m_DisplayPositionType == DisplayPositionType.Last)
        {
            // In Last mode showList holds the newest item first, so walking it backward appends
            // the items oldest-first while the same number are removed from the end of the queue.
            // For a queue A to E with three built, E, D and C are removed and C, D, E are
            // appended.
            index = showList.Count - 1;
            for (; index >= 0; index--)
            {
                m_CachItemDatas.RemoveAt(m_CachItemDatas.Count - 1);
                RectTransform rtf = showList[index];
                AddItem(rtf, m_DisplayPositionType);
            }
        }
        else
        {
            index = 0;
            for (; index < showList.Count; index++)
            {
                // In First mode showList is already in queue order, so items are removed from the
                // front in step.
                m_CachItemDatas.RemoveAt(0);
                RectTransform rtf = showList[index];
                AddItem(rtf, m_DisplayPositionType);
            }
        }
    }

    /// <summary>
    /// Sums the item heights plus space between each pair, as AdjustScrollContent does, but without
    /// moving items or re-enabling loading.
    /// </summary>
    public void ResetScrollContentSize()
    {
        Vector2 pos = Vector2.zero;
        for (int i = 0; i < m_RectTransforms.Count; i++)
        {
            RectTransform cur_rtf = m_RectTransforms[i];
            pos.y += (m_RectTransforms[i].rect.size.y  );
            if (i != 0)
            {
                pos.y += space;
            }
        }
        // When the items overflow the content's current height, the content height becomes the
        // total minus the parent's height plus 20; otherwise the original size is restored. A
        // total of 900 with a 600 parent gives 320.
        if (pos.y > scrollRect.content.rect.size.y)
        {
            scrollRect.content.sizeDelta = new Vector2(scrollRect.content.sizeDelta.x,
                pos.y - scrollRect.content.parent.GetComponent<RectTransform>().rect.size.y + 20);
        }
        else
        {
            scrollRect.content.sizeDelta = scrollContentSize.Value;
        }
    }

    /// <summary>
    /// Places every item top-down from y 0, each one its height plus space below the previous one.
    /// It then sizes the content and re-enables loading on scroll. Heights 100 and 50 with space 10
    /// put the items at y 0 and -110, for a total of 160.
    /// </summary>
    public void AdjustScrollContent()
    {
        Vector2 pos = Vector2.zero;
        Vector2 item_pos = Vector2.zero;
        for (int i = 0; i < m_RectTransforms.Count; i++)
        {
            RectTransform curRtf = m_RectTransforms[i];
            curRtf.anchoredPosition = item_pos;
            pos.y += ( m_RectTransforms[i].rect.size.y );
            item_pos.y -= ( m_RectTransforms[i].rect.size.y );
            item_pos.y -= space;
            if (i != 0)
            {
                pos.y += space;
            }
        }
        if (pos.y > scrollRect.content.rect.size.y)
        {
            scrollRect.content.sizeDelta = new Vector2(scrollRect.content.sizeDelta.x,
            pos.y - scrollRect.content.parent.GetComponent<RectTransform>().rect.size.y + 20);
        }
        else
        {
            scrollRect.content.sizeDelta = scrollContentSize.Value;
        }
        m_CanOpt = true;
    }
    
    /// <summary>
    /// The values are cast directly to verticalNormalizedPosition in AddItem, so Last must stay 0
    /// and First must stay 1.
    /// </summary>
    public enum DisplayPositionType
    {
        Last,
        First
    }
    private DisplayPositionType m_DisplayPositionType = DisplayPositionType.Last;


    /// <summary>
    /// 滑动结束
    /// </summary>
    /// <param name="eventData"></param>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (OnScrollEndEvent != null)
        {
            OnScrollEndEvent(eventData);
        }
    }

    public ScrollEndEvent OnScrollEndEvent;

    /// <summary>
    /// Raised for every scroll change before any loading logic, even while loading is blocked.
    /// </summary>
    public ScrollValueChange OnScrollValueChange;

    /// <summary>
    /// 滑动位置改变
    /// </summary>
    /// <param name="pos"></param>
    public void ScrollRectValueChange(Vector2 pos)
    {
        if (scrollRect.content == null)
        {
            return;
        }

        if ( OnScrollValueChange != null )
        {
            OnScrollValueChange(pos);
        }

        if (m_CanOpt == false)
        {
            return;
        }
        // A normalized y above 1 means the content is dragged past its top edge. In Last mode this
        // builds up to m_CurMaxItemAmount of the newest queued items and inserts each one at the
        // top.
        if (pos.y > 1 && m_DisplayPositionType == DisplayPositionType.Last)
        {
            // This is cleared before the queue check, so an overscroll with nothing queued also
            // blocks loading until AdjustScrollContent runs again.
            m_CanOpt = false;
            if (m_CachItemDatas.Count > 0)
            {
                float spece = 0;
                for (int i = 0; i < m_CurMaxItemAmount; i++) 
                {
                    //判断是否存在缓存的节点
                    if (m_CachItemDatas.Count > 0)
                    {
                        CachItemData itemData = m_CachItemDatas[m_CachItemDatas.Count - 1];
                        RectTransform rtf = (itemData.delegatAction(itemData.param) as RectTransform);
                        m_CachItemDatas.RemoveAt(m_CachItemDatas.Count - 1);
                        m_RectTransforms.Insert(0, rtf);
                        // Each inserted item adds half of its height plus 20 to the shift; an
                        // 80-high item adds 50.
                        spece += (rtf.rect.size.y+20) / 2;
                    }
                }

                //更新整个节点的大小记录
                AdjustScrollContent();
                // After the layout pass, the content is moved up by the summed shift.
                Vector2 anchor = scrollRect.content.anchoredPosition;
                anchor.y += spece;
                scrollRect.content.anchoredPosition = anchor;
            }
        }
        else if (pos.y < 0 && m_DisplayPositionType == DisplayPositionType.First)
        {
            // Below 0 means the content is past its bottom edge. In First mode this takes queued
            // items from the front, appends them at the bottom and moves the content down by the
            // same half-height-plus-20 amount.
            m_CanOpt = false;
            if (m_CachItemDatas.Count > 0)
            {
                float spece = 0;
                for ( int i = 0 ; i < m_CurMaxItemAmount ; i++ ) 
                { 
                    if (m_CachItemDatas.Count > 0)
                    {
                        CachItemData itemData = m_CachItemDatas[0];
                        RectTransform rtf = (itemData.delegatAction(itemData.param) as RectTransform);
                        m_CachItemDatas.RemoveAt(0);
                        m_RectTransforms.Add(rtf);
                        spece += (rtf.rect.size.y + 20) / 2;
                    }
                }
                //更新整个节点的大小记录
                AdjustScrollContent();
                Vector2 anchor = scrollRect.content.anchoredPosition;
                anchor.y -= spece;
                scrollRect.content.anchoredPosition = anchor;
            }
        }
    }

    //读取放到Hierarchy的UI资源，以空间换时间
    public RectTransform GetItemObj(string objPrefabPath)
    {
        //查找不可显示的空间块，进行重用
        if( m_CachRectTransforms.Count != 0 )
        {
            // Reuses the oldest pooled item and shows it again; pooled items keep their earlier
            // parent and size.
            RectTransform rtfCach = m_CachRectTransforms[0];
            rtfCach.gameObject.SetActive(true);
            m_CachRectTransforms.RemoveAt(0);
            return rtfCach;
        }

        // Otherwise the prefab is loaded and cloned, then the clone is parented to the content at
        // unit scale and stretched to the content's width.
        GameObject prefab = ResManager.LoadAsset<GameObject>( objPrefabPath );
        GameObject goCloneNode = GameObject.Instantiate(prefab);
        if ( goCloneNode == null )
            return null;
        
        RectTransform rtfCloneNode = goCloneNode.GetComponent<RectTransform>();
        rtfCloneNode.SetParent(scrollRect.content);
        rtfCloneNode.localScale = Vector3.one;

        rtfCloneNode.sizeDelta = new Vector2(scrollRect.content.rect.size.x, rtfCloneNode.sizeDelta.y);
        return goCloneNode.GetComponent<RectTransform>();
    }

    /// <summary>
    /// 全部清空
    /// </summary>
    public void DeleteAll()
    {
        // Drops the queued items and destroys every laid-out item, leaving the reuse pool as it
        // is.
        m_CachItemDatas.Clear();
        for (int i = m_RectTransforms.Count - 1; i >= 0; i--)
        {
            if (m_RectTransforms[i] != null)
            {
                GameObject.Destroy(m_RectTransforms[i].gameObject);
            }
        }
        m_RectTransforms.Clear();
    }

    public void Clear()
    {
        // Unlike DeleteAll, laid-out items are hidden and moved into the pool for reuse, and the
        // content size is not recalculated.
        m_CachItemDatas.Clear();
        for (int i = 0; i < m_RectTransforms.Count; i++)
        {
            if ( m_RectTransforms[i] != null)
            {
                m_RectTransforms[i].gameObject.SetActive(false);
                m_CachRectTransforms.Add(m_RectTransforms[i]);
            }
        }
        m_RectTransforms.Clear();
    }
}
