/*
 * Shows one world-channel chat entry as a numbered row: a cost for unposted entries, rich text
 * parsed in the world-channel style, and link spans copied onto the text component; the row height
 * then follows the text. Awake keeps the prefab size as the minimum height, and Start sends link
 * clicks to GUIChatArray. The members are protected and SetChatHistoryItem is virtual, so a
 * subclass can reuse them with another display style.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ChatWorldChannelTextItem : MonoBehaviour
{
    public NdTextRich textContent;
    public Text textCost;
    public Text textIndex;

    protected Vector2 m_InitSize = Vector2.zero;

    protected RectTransform m_RectTransform;

    void Awake()
    {
        if (m_RectTransform == null)
        {
            m_RectTransform = GetComponent<RectTransform>();
        }
        // The size is read once here. ResetRectSize uses it as the floor and relies on
        // m_RectTransform having been set by this point.
        m_InitSize = m_RectTransform.rect.size;

        textContent.IsEmotionAni = true;
    }

    void Start()
    {
        textContent.onHrefClick.AddListener(OnHrefClick);
        textContent.onNoneHrefClick.AddListener(onNoneClickLink);
    }

    public void OnHrefClick(string linkIndex)
    {
        GUIChatArray.OnHrefClick(textContent, linkIndex);
    }

    public virtual void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
        // The cost label is switched on only for unposted entries and explicitly switched off
        // otherwise, so a reused row does not keep the last entry's cost.
        if (historyItem.IsUnPost)
        {
            textCost.gameObject.SetActive(true);
            textCost.text = historyItem.Cost.ToString();
        }
        else
        {
            textCost.gameObject.SetActive(false);
        }

        textContent.ClearTextInfos();
        List<ChatHistoryItem.SpecialTextIndexInfo> indexInfos = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        // ParseText builds the display string and fills indexInfos. That list is passed to
        // TransToTextRich and then walked below to collect links.
        string strTextContent = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.worldChannelItemContent, historyItem, ref indexInfos);

        ChatHistoryItem.TransToTextRich(textContent, strTextContent, 0, textContent.fontSize, textContent.fontSize, indexInfos);

        // indexItem is zero-based, so the first row shows 1.
        textIndex.text = (indexItem + 1).ToString();

        // This is the same conversion as the normal channel row: item links with item data become
        // the item subtype, everything else becomes the base link type, and the range and payload
        // are copied for both.
        for (int i = 0; i < indexInfos.Count; ++i)
        {
            ChatHistoryItem.SpecialTextIndexInfo spTextIndexInfo = indexInfos[i];
            if (spTextIndexInfo is ChatHistoryItem.LinkIndexInfo)
            {
                ChatHistoryItem.LinkIndexInfo linkIndexInfo = spTextIndexInfo.CastTo<ChatHistoryItem.LinkIndexInfo>();

                NdTextRich.TextLinkIndexInfo info = null;

                if (linkIndexInfo.lineType == GameGlobalDefine.LinkType.Item)
                {
                    ChatHistoryItem.LinkIndexInfo_Item linkIndexInfoItem = linkIndexInfo as ChatHistoryItem.LinkIndexInfo_Item;
                    if (linkIndexInfoItem != null)
                    {
                        info = new NdTextRich.TextLinkIndexInfo_Item
                        {
                            itemtype = (NdTextRich.PigeonMsgInfoType)linkIndexInfoItem.itemtype,
                            strOwner = linkIndexInfoItem.strOwner,
                            unItemId = linkIndexInfoItem.unItemId,
                            strItemName = linkIndexInfoItem.strItemName
                        };
                    }
                }
                if (null == info)
                {
                    info = new NdTextRich.TextLinkIndexInfo();
                }
                info.endIndexPos = linkIndexInfo.endIndexPos;
                info.longData = linkIndexInfo.longData;
                info.lineType = linkIndexInfo.lineType;
                info.startIndexPos = linkIndexInfo.startIndexPos;
                info.stringData = linkIndexInfo.stringData;

                textContent.LinkInfos.Add(info);
            }
        }

        ResetRectSize();
    }

    /// <summary>
    /// Unlike the normal channel row, there is no positioner term. For example, text 80 over an
    /// initial 60 gives 80, and text 40 gives 60.
    /// </summary>
    public void ResetRectSize()
    {
        // The row grows to fit the text, and falls back to the initial size for shorter text.
        if (textContent.preferredHeight > m_InitSize.y)
        {
            m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, textContent.preferredHeight);
        }
        else
        {
            m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, m_InitSize.y);
        }
    }

    public void ClickContentRect()
    {

    }

    public void onNoneClickLink(Vector2 pos)
    {

    }
}
