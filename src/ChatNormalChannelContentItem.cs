/*
 * Renders one chat history entry as a row: a channel icon, a relative timestamp, and rich text
 * whose link spans are copied onto the text component; the row is then resized to fit. Awake
 * records the prefab size as the minimum row height, and Start wires up link and non-link clicks.
 * A link click goes to GUIChatArray unless the entry is on the system channel, and a click
 * elsewhere opens the chat input aimed at the entry's channel and partner. SetChatHistoryItem must
 * run before any click or GetChannelColor, because they read the stored entry.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ChatNormalChannelContentItem : MonoBehaviour
{
    public NdTextRich textContent;
    public Button btnChannel;
    public Text textTime;
    protected Vector2 m_InitSize = Vector2.zero;

    public RectTransform positioner;

    public GUIChatArray guiChatArray;

    protected ChatHistoryItem m_ChatHistoryItem;

    protected RectTransform m_RectTransform;

    void Awake()
    {
        m_RectTransform = GetComponent<RectTransform>();
        // The size taken at wake-up is the floor that ResetRectSize never goes below.
        m_InitSize = m_RectTransform.rect.size;

        textContent.IsEmotionAni = true;
    }

    void Start()
    {
        textContent.onHrefClick.AddListener(OnHrefClick);
        textContent.onNoneHrefClick.AddListener(OnNoneClickLink);
    }

    public void OnHrefClick(string linkIndex)
    {
        if (m_ChatHistoryItem.ChannelType == ChatLogic.ChannelType.System)
        {
            return;
        }
        GUIChatArray.OnHrefClick(textContent,linkIndex);
    }

    public void OnNoneClickLink(Vector2 pos)
    {
        OnBtnChannel();
    }

    public virtual void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
        if (historyItem == null)
            return;
        // The text is cleared before the new text and links are written, so a reused row starts
        // from an empty component.
        textContent.ClearTextInfos();
        if (btnChannel != null)
        {
            btnChannel.image.sprite = UIResource.GetChatChannelSprite(historyItem.ChannelType);
        }

        m_ChatHistoryItem = historyItem;
        DateTime time = DateTimeEx.GetTime(historyItem.TimeTick);
        string strTimeText = string.Empty;
        DateTime now = DateTime.Now;
        TimeSpan nowDate = now - time;
        // Days counts whole days, truncated. A message 47 hours old gives 1 and shows the clock
        // time, 50 hours gives 2 and the fixed label, and 72 hours gives 3 and a month and day.
        int dayCount = nowDate.Days;
        if (dayCount > 2)
        {
            strTimeText = string.Format("{0:00}月{1:00}日", time.Month, time.Day);
        }
        else
        {
            if (dayCount > 1)
            {
                strTimeText = "昨天";
            }
            else
            {
                strTimeText = string.Format("{0:00}:{1:00}", time.Hour, time.Minute);
            }
        }

        if(textTime != null)
            textTime.text = strTimeText;

        historyItem.TransToTextRich(textContent, 0, textContent.fontSize, 64);

        // Each link span becomes a TextLinkIndexInfo. Item-type links that carry item data become
        // the item subtype with owner, id, name and type; any other link falls back to the base
        // type. The range and payload are copied in both cases.
        for (int i = 0; i < historyItem.SpecialTextIndexInfos.Count; ++i)
        {
            ChatHistoryItem.SpecialTextIndexInfo spTextIndexInfo = historyItem.SpecialTextIndexInfos[i];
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

		// The row is sized last, after the text is set, so preferredHeight reflects the new
		// content.
		ResetRectSize();
    }

    /// <summary>
    /// Height is the text height plus the positioner height, but never less than the initial
    /// height. For example, text 50 plus positioner 20 gives 70, which beats an initial 60; text 30
    /// gives 50, so 60 is used. Width is left unchanged.
    /// </summary>
    public void ResetRectSize()
	{
		Vector2 posSize = Vector2.zero;
		if (positioner != null)
		{
			posSize = positioner.rect.size;
		}
		// The component is fetched again here because ResetRectSize can be called before Awake has
		// set it.
		if (m_RectTransform == null)
        {
            m_RectTransform = GetComponent<RectTransform>();
		}
        if (m_RectTransform != null && textContent != null)
        {
            if (textContent.preferredHeight + posSize.y> m_InitSize.y)
            {
                m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, textContent.preferredHeight + posSize.y);
			}
			else
			{
                m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, m_InitSize.y);
			}
        }
    }

    #region channelLogic
    public void OnBtnChannel() 
    { 
        if (m_ChatHistoryItem == null)
        {
            return;
        }
        
        if (m_ChatHistoryItem.ChannelType == ChatLogic.ChannelType.System)
        {
            return;
        }

        ShowInputView();

    }
    private void ShowInputView()
    {
        if (guiChatArray != null)
        {
            string targetName = m_ChatHistoryItem.SenderName;
            // When the local hero sent the message, the reply goes to its receiver; otherwise it
            // goes to its sender.
            if (Singleton<GameManager>.Instance.heroDataPool.HeroName == m_ChatHistoryItem.SenderName)
            {
                targetName = m_ChatHistoryItem.ReceiverName;
            }

            // 显示聊天面板(返回主界面), 由社交界面打开
            MessageHelper.Broadcast<int>(MessageName.ShowChatPanel, (int)SocialViewOperation.Ok);
            guiChatArray.guiChat.normalChildView.ShowInputPanel(true);

            guiChatArray.guiChat.SetSendMsgChannle(m_ChatHistoryItem.ChannelType, targetName);
        }
    }

    #endregion

    public Color GetChannelColor()
    {
        // Byte components are divided by 255 into Unity's 0–1 range, e.g. 212/255 ≈ 0.83. System
        // and unlisted channels are white.
        switch (m_ChatHistoryItem.ChannelType)
        {
            case ChatLogic.ChannelType.Private: return new Color(212/255f, 138/255f, 173/255f);
            case ChatLogic.ChannelType.Firend: return new Color(60/255f, 156/255f, 89/255f);
            case ChatLogic.ChannelType.Faction: return new Color(243/255f, 234/255f, 17/255f);
            case ChatLogic.ChannelType.System: return Color.white;
            default: return Color.white;
        }
    }
}
