/*
 * Specializes the world-channel row for another view: it repeats the base wake-up and click wiring
 * in its own Awake and Start, and it overrides SetChatHistoryItem. The override differs from the
 * base only in passing the MainViewWorldChannelItemContent style to ParseText. The cost, row
 * number, link conversion and final ResetRectSize follow the base logic, so a change to one
 * usually belongs in both.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MainViewChatWorldChannelTextItem : ChatWorldChannelTextItem
{
    /// <summary>
    /// Records the prefab size that the inherited ResetRectSize treats as the minimum row height.
    /// </summary>
    void Awake()
    {
        if (m_RectTransform == null)
        {
            m_RectTransform = GetComponent<RectTransform>();
        }
        m_InitSize = m_RectTransform.rect.size;

        textContent.IsEmotionAni = true;
    }

    void Start()
    {
        textContent.onHrefClick.AddListener(OnHrefClick);
        textContent.onNoneHrefClick.AddListener(onNoneClickLink);
    }

    public override void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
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
        // This is the only step that differs from the base: the main-view style is passed to
        // ParseText, which also fills indexInfos for the link loop below.
        string strTextContent = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.MainViewWorldChannelItemContent, historyItem, ref indexInfos);

        ChatHistoryItem.TransToTextRich(textContent, strTextContent, 0, textContent.fontSize, textContent.fontSize, indexInfos);

        // Rows are numbered from 1, although indexItem starts at 0.
        textIndex.text = (indexItem + 1).ToString();

        // Item links with item data become the item link subtype and others become the base type.
        // Start, end, type and data are copied onto either one before it is added to LinkInfos.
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
}
