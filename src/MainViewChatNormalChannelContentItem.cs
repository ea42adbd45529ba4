/*
 * Fills one main-view chat row from a chat history entry: the channel icon, a short time label,
 * and rich text whose link spans are registered on the text component. It overrides the base
 * item's setter and uses the inherited fields textContent, textTime and btnChannel, plus
 * ResetRectSize. It then resets the rolling text. Any exception is logged and swallowed, so a
 * failure can leave the row partly updated.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Network;

public class MainViewChatNormalChannelContentItem : ChatNormalChannelContentItem
{
    public Button btnComponent;
    public RollingText rollingText;

    /// <summary>
    /// A null entry returns before anything is cleared, so the row keeps its previous content.
    /// </summary>
    override public void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
        try
        {
            if (historyItem == null)
                return;

            textContent.ClearTextInfos();

            // The icon is changed only when a channel button is wired up; rows without one skip
            // it.
            if (btnChannel != null)
                btnChannel.image.sprite = UIResource.GetMainViewChatChannelSprite(historyItem.ChannelType);

            m_ChatHistoryItem = historyItem;

            DateTime time = DateTimeEx.GetTime(historyItem.TimeTick);
            string strTimeShow = string.Empty;
            DateTime dtNow = DateTime.Now;
            // Days counts whole days and drops the remainder. At 30 hours old the age is 1 day, so
            // the clock time such as "14:05" is shown. At 50 hours it is 2 days and shows "昨天". At
            // 3 days or more it shows month and day.
            int dayCont = (dtNow - time).Days;
            if (dayCont > 2)
            {
                // Zero-padded, with no year; the fifth of March becomes "03月05日".
                strTimeShow = string.Format("{0:00}月{1:00}日", time.Month, time.Day);
            }
            else if (dayCont > 1)
            {
                strTimeShow = "昨天";
            }
            else
            {
                strTimeShow = string.Format("{0:00}:{1:00}", time.Hour, time.Minute);
            }

            if (textTime != null)
            {
                textTime.text = strTimeShow;
            }

            List<ChatHistoryItem.SpecialTextIndexInfo> specialTextIndexInfos = new List<ChatHistoryItem.SpecialTextIndexInfo>();
            // ParseText returns the display string and fills the list, passed by ref, with the
            // index spans of special segments in that string.
            string content = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.MainViewNormalChannelItemContent,historyItem,ref specialTextIndexInfos, "");

            ChatHistoryItem.TransToTextRich(textContent, content, 0, textContent.fontSize, 64, specialTextIndexInfos, ChatHistoryItem.DisplayContentStyleType.MainViewNormalChannelItemContent);
            // Link info is copied from the parsed list, so its start and end positions match the
            // rendered text.
            for (int loop = 0; loop < specialTextIndexInfos.Count; ++loop)
            {
                ChatHistoryItem.SpecialTextIndexInfo specialTextIndexInfo = specialTextIndexInfos[loop];

                // Only link segments are registered; other special segment kinds are rendered but
                // get no link info.
                if (specialTextIndexInfo is ChatHistoryItem.LinkIndexInfo)
                {
                    ChatHistoryItem.LinkIndexInfo linkIndexInfo = specialTextIndexInfo.CastTo<ChatHistoryItem.LinkIndexInfo>();

                    NdTextRich.TextLinkIndexInfo textLinkIndexInfo = null;

                    // An item link keeps its owner, id, name and type only if it is really the
                    // item subtype. Otherwise the plain link type created below is used.
                    if (linkIndexInfo.lineType == GameGlobalDefine.LinkType.Item)
                    {
                        var item = linkIndexInfo as ChatHistoryItem.LinkIndexInfo_Item;
                        if (item != null)
                        {
                            textLinkIndexInfo = new NdTextRich.TextLinkIndexInfo_Item
                            {
                                itemtype = (NdTextRich.PigeonMsgInfoType)item.itemtype,
                                strOwner = item.strOwner,
                                unItemId = item.unItemId,
                                strItemName = item.strItemName,
                            };
                        }
                    }
                    if (textLinkIndexInfo == null)
                    {
                        textLinkIndexInfo = new NdTextRich.TextLinkIndexInfo();
                    }

                    // These shared fields are copied whichever link type was created.
                    textLinkIndexInfo.endIndexPos = linkIndexInfo.endIndexPos;
                    textLinkIndexInfo.longData = linkIndexInfo.longData;
                    textLinkIndexInfo.lineType = linkIndexInfo.lineType;
                    textLinkIndexInfo.startIndexPos = linkIndexInfo.startIndexPos;
                    textLinkIndexInfo.stringData = linkIndexInfo.stringData;
                    textContent.LinkInfos.Add(textLinkIndexInfo);
                }
            }

            ResetRectSize();

            rollingText.Reset();
        }
        catch (Exception exp)
        {
            // Both the message and the stack trace are logged. The caller never sees the failure.
            LogModule.Error("MainViewChatNormalChannelContentItem SetChatHistoryItem Exception:{0}, Track:{1}", exp.Message, exp.StackTrace);
        }
    }
}
