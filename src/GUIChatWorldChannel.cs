/*
 * Shows the world channel in two tabs. The posted tab lists lines from the local chat history,
 * while the unposted tab lists messages fetched from the server one page at a time with
 * MsgAction.RequirePigeon. Message events rebuild the list only when they match the active tab,
 * and the unposted event also sets the current page. In the unposted tab, dragging the content
 * beyond its top or bottom by more than a tenth of the viewport height shows a page hint while
 * scrolling and requests the previous or next page when the drag ends. m_WaiteState blocks further
 * requests until a refresh clears it or two seconds pass in WaiteRequireMsg.
 */
using Network;
using Network.StructMsg;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GUIChatWorldChannel : GUIBaseWindow
{
    public enum PostType
    {
        unPost,
        posted,
    }

    public Text txtUnPost;
    public Text txtPosted;

    public Text txtUpPage;
    public Text txtDownPage;

    public Transform btnUnPostLine;
    public Transform btnPostLine;

    public ScrollViewList contentScrollViewList;
    /// <summary>
    /// The window starts on the posted tab, and OnShow switches back to posted every time it opens.
    /// </summary>
    private PostType m_PostType = PostType.posted;

    /// <summary>
    /// Page numbers are 1-based; RefreshContent numbers the rows from this value.
    /// </summary>
    private ushort m_CurPage = 1;
    public ushort CurPage { get { return m_CurPage; } }


    void Awake()
    {
        MessageHelper.AddListener<ushort>(MessageName.UI_RecvUnPostPigeonMsg, RecUnPostPigeonMsg);
        MessageHelper.AddListener(MessageName.UI_RefreshPostedPigeonMsg, RecPostedPigeonMsg);
        MessageHelper.AddListener(MessageName.UI_RecvPigeonMsg, RecPostedPigeonMsg);
      

        // Both scroll callbacks are set in Awake and cleared in OnDestroy.
        contentScrollViewList.OnScrollValueChange = ScrollRectPosChanged;
        contentScrollViewList.OnScrollEndEvent = ScrollEndEvent;
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<ushort>(MessageName.UI_RecvUnPostPigeonMsg, RecUnPostPigeonMsg);
        MessageHelper.RemoveListener(MessageName.UI_RefreshPostedPigeonMsg, RecPostedPigeonMsg);
        MessageHelper.RemoveListener(MessageName.UI_RecvPigeonMsg, RecPostedPigeonMsg);

       

        contentScrollViewList.OnScrollValueChange = null;
        contentScrollViewList.OnScrollEndEvent = null;

    }

    void Start()
    {
        StartCoroutine(WaiteRequireMsg());
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }


    bool m_WaiteState = false;
    /// <summary>
    /// Runs for the object's lifetime from Start and checks once per frame. Whenever m_WaiteState
    /// is set it waits two seconds and then clears it, so paging is unblocked even if no refresh
    /// arrives.
    /// </summary>
    IEnumerator WaiteRequireMsg()
    {
        while (true)
        {
            if (m_WaiteState)
            {
                yield return new WaitForSeconds(2);
                m_WaiteState = false;
            }
            yield return null;
        }
    }

    void RecUnPostPigeonMsg(ushort pageIndex)
    {
        if (m_PostType != PostType.unPost)
        {
            return;
        }
        // The page number sent by the server becomes m_CurPage before the refresh, so the row
        // numbers follow the page that was actually received.
        m_CurPage = (pageIndex);

        RefreshContent();
    }

    void RecPostedPigeonMsg()
    {
        if (m_PostType != PostType.posted)
        {
            return;
        }
        RefreshContent();
    }


    public void  OnBtnUnPost()
    {
        // Switching to unposted resets to page 1, drops the cached unposted messages, shows the
        // now-empty list and then requests page 1.
        m_CurPage = 1;
        m_PostType = PostType.unPost;
        txtPosted.color = Color.black;
        txtUnPost.color = new Color(247f / 255f, 131f / 255f, 59f / 255f);
        btnUnPostLine.gameObject.SetActive(true);
        btnPostLine.gameObject.SetActive(false);
        GameDataPool.Instance.chatHistory.ClearUnPostPigeonMsg();
        RefreshContent();
        MsgAction.RequirePigeon(m_CurPage);
        m_WaiteState = false;
    }


    public void OnBtnPosted()
    {
        m_PostType = PostType.posted;
        txtUnPost.color = Color.black;
        txtPosted.color = new Color(247f / 255f, 131f / 255f, 59f / 255f);
        btnUnPostLine.gameObject.SetActive(false);
        btnPostLine.gameObject.SetActive(true);
        RefreshContent();
        m_WaiteState = false;
        // The posted tab has no paging, so both page hints are hidden.
        txtDownPage.gameObject.SetActive(false);
        txtUpPage.gameObject.SetActive(false);
    }

    protected override void OnShow(bool show)
    {
        base.OnShow(show);
        if (show)
        {
            OnBtnPosted();
        }
    }

    public void RefreshContent()
    {
        // Clearing the flag here means any refresh ends a pending wait.
        m_WaiteState = false;

        contentScrollViewList.DeleteAll();

        List<ChatHistoryItem> chatHistory = new List<ChatHistoryItem>();

        if (m_PostType == PostType.posted)
        {
            List<ChatHistoryItem> chatAllHistory = GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(ChatLogic.ChannelType.World);
            // The history is copied in reverse into a new list, so the stored list itself is not
            // reordered.
            for (int i = chatAllHistory.Count - 1; i >= 0; i--)
            {
                chatHistory.Add(chatAllHistory[i]);
            }
        }
        else
        {
            chatHistory = GameDataPool.Instance.chatHistory.GetChatUnPostWorldChannel();
        }

        for (int i = 0; i < chatHistory.Count; i++)
        {
            var historyItem = chatHistory[i];
            if (historyItem==null)
            {
                // A null item ends the whole rebuild, so no items after it are shown.
                return;
            }
            RectTransform goItem = contentScrollViewList.GetItemObj("Prefab/GUI/Chat/WorldChannelContentItem.prefab");
            goItem.gameObject.SetActive(true);

            ChatWorldChannelTextItem controller = goItem.GetComponent<ChatWorldChannelTextItem>();
            if (controller != null)
            {
                // Row number is (m_CurPage - 1) * 10 + i; for example, page 3 with i = 4 gives 24.
                controller.SetChatHistoryItem(historyItem, (m_CurPage - 1) * 10 + i);
                contentScrollViewList.AddItem(goItem, ScrollViewList.DisplayPositionType.First);
            }
        }
    }


    private void RequirePageData(bool isDownPage)
    {
        // m_CurPage itself is not changed here; it changes when the reply event delivers a page
        // index.
        ushort nextPage = m_CurPage;
        if (isDownPage)
        {
            nextPage++;            
        }
        else
        {
            // Moving up is clamped at 1, so page 1 asks for 1 again and page 4 asks for 3.
            nextPage = (ushort)Math.Max(1, m_CurPage - 1);            
        }

        MsgAction.RequirePigeon(nextPage);
        m_WaiteState = true;
    }
    

    public void ScrollEndEvent(PointerEventData eventData)
    {
        if (m_PostType == PostType.posted)
        {
            return;
        }

        // For example, with content height 800, anchoredPosition.y of -450 and a viewport 400
        // high, the top difference is -50, whose size exceeds the 40 threshold, so the previous
        // page is requested.
        float contentTopDiff = contentScrollViewList.scrollRect.content.anchoredPosition.y + contentScrollViewList.scrollRect.content.sizeDelta.y/ 2 ;
        float contentBottomDiff = contentScrollViewList.scrollRect.content.anchoredPosition.y - contentScrollViewList.scrollRect.content.sizeDelta.y/2;


        if (contentTopDiff < 0) 
        {
            if (Mathf.Abs(contentTopDiff) > contentScrollViewList.scrollRect.viewport.rect.size.y * 0.1f)
            {
                if (!m_WaiteState)//没在等待状态
                {
                    txtUpPage.gameObject.SetActive(true);
                    RequirePageData(false);
                }                
            }                                   
        }
        else if(contentBottomDiff > 0)
        {
            if ( Mathf.Abs(contentBottomDiff)> contentScrollViewList.scrollRect.viewport.rect.size.y *0.1f)
            {           
                if (!m_WaiteState)
                {                    
                    RequirePageData(true);
                    
                }
            }           
        }        
    }

    /// <summary>
    /// Uses the same measurements as ScrollEndEvent but only toggles the hints. A hint shows only
    /// while no request is pending and hides again once the drag comes back within the threshold.
    /// </summary>
    public void ScrollRectPosChanged(Vector2 pos)
    {
        if (m_PostType == PostType.posted)
        {
            return;
        }

        float contentTopDiff = contentScrollViewList.scrollRect.content.anchoredPosition.y + contentScrollViewList.scrollRect.content.sizeDelta.y/ 2 ;
        float contentBottomDiff = contentScrollViewList.scrollRect.content.anchoredPosition.y - contentScrollViewList.scrollRect.content.sizeDelta.y/2;


        if (contentTopDiff < 0) 
        {
            if (Mathf.Abs(contentTopDiff)>contentScrollViewList.scrollRect.viewport.rect.size.y*0.1f ) 
            {
                if (!m_WaiteState)//没在等待状态
                {
                    txtUpPage.gameObject.SetActive(true);
                }
            }
            else
            {
                txtUpPage.gameObject.SetActive(false);
            }                     
        }
        else if(contentBottomDiff > 0)
        {
            if ( Mathf.Abs(contentBottomDiff)> contentScrollViewList.scrollRect.viewport.rect.size.y*0.1f)
            {           
                if (!m_WaiteState)
                {
                    txtDownPage.gameObject.SetActive(true);
                }
            }
            else
            {
                txtDownPage.gameObject.SetActive(false);
            }                 
        }        
    }

    void OnGUI()
    {
    }
}
