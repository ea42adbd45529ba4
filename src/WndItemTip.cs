/*
 * Fills a simpler tooltip window for non-equipment items. It shows the name, an optional
 * exclusive-item line, a stack count and the item description, and keeps the deadline text
 * refreshed about once a second from Update. FlushItem lays the text out, sets the time text and
 * then calls FlushSize so the panel fits the new text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndItemTip : MonoBehaviour, IPointerClickHandler
{
    public Text m_TxtName;
    public Text m_TxtInfo;
    public Text m_Time;
    public RectTransform m_Panel;
    public RectTransform m_BtnReturn;
    public ImageLoading m_ImgItem;
    float lastTime = 0;
    Item m_pItem;
    void Start()
    {
        
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
        
    }

    /// <summary>
    /// Works like the equipment tip's sizing, except that the time row's full height is always
    /// counted because this window never hides it.
    /// </summary>
    void FlushSize()
    {
        RectTransform rtTxtName = m_TxtName.GetComponent<RectTransform>();
        RectTransform rtTime = m_Time.GetComponent<RectTransform>();
        RectTransform rtInfo = m_TxtInfo.GetComponent<RectTransform>();
        float height = -rtInfo.anchoredPosition.y;
        height += m_TxtInfo.preferredHeight;
        height += rtTime.sizeDelta.y;
        m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x, height);

        RectTransform trans = transform as RectTransform; 
        float left = (trans.rect.height - m_BtnReturn.anchoredPosition.y) - height;
        left = left / 3;
        left = Mathf.Min(0, left);
        m_Panel.anchoredPosition = new Vector2(m_Panel.anchoredPosition.x, left);
    }

    void FlushTime()
    {
        m_Time.text = m_pItem.GetDeadLineText();
    }

    void Update()
    {
        if (null == m_pItem)
            return;

        lastTime += Time.deltaTime;
        if (lastTime >= 1)
            lastTime = 0;
        else
            return;

        FlushTime();
    }

    public void FlushItem( Item pItem )
    {
        lastTime = 0;
        m_pItem = pItem;

        
        if ( null == pItem )
        {
            gameObject.SetActive(false);
            return;
        }

        if (false == gameObject.activeSelf)
            gameObject.SetActive(true);

        m_ImgItem.SetItemImage(pItem.m_idItemType);

        string str = "";


        // The name comes from the configured name wrapped in a format string, with the same suffix
        // appended when either pair of flags tests true.
        string name = string.Format(ND.GET_STR(30155), pItem.m_ItemInfo.szName);
        if (pItem.TestOwnMonopolyType(1L)
                || pItem.TestOwnMonopolyType(16777216L))
        {
            name += ND.GET_STR(30139);
        }
        else if (pItem.TestOwnMonopolyType(2L)
            || pItem.TestOwnMonopolyType(33554432L))
        {
            name += ND.GET_STR(30139);
        }

        m_TxtName.text = name;

        if (pItem.IsMonopolyItem() || pItem.TestMonoplyItem(16u))
        {
            str += ND.GET_STR(30140);
            str += "\n";
        }

        // Only stackable items show a count. For items where IsXoMonsterCoupons is true, the
        // amount is halved as a float, so 5 shows 2.5. Other items show a count only when their
        // limit is above 1.
        if(pItem.IsNumberAble())
        {
            if (pItem.IsXoMonsterCoupons())
            {
                float num = (float)pItem.Amount / 2;
                str += string.Format(ND.GET_STR(30141), num, pItem.AmountLimit);
                str += "\n";
            }
            else if(pItem.AmountLimit > 1)
            {
                str += string.Format(ND.GET_STR(30141), pItem.Amount, pItem.AmountLimit);
                str += "\n";
            }
        }
        
        str += "\n";
        str += pItem.GetItemInfo();
        m_TxtInfo.text = str;
        
        FlushTime();


        FlushSize();
    }

    public void FlushItem(uint id)
    {
        GameManager pkGameApp = Singleton<GameManager>.Instance;
        Item pItem = pkGameApp.heroDataPool.GetItem(id);
        FlushItem(pItem);
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        gameObject.SetActive(false);
    }
}
