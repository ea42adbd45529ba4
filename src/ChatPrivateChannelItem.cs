/*
 * Renders rows for a chat UI with three components: an emoji button, a row for one private
 * conversation in the list, and a single message bubble inside a private conversation. Each row
 * takes a ChatHistoryItem, runs it through ChatHistoryItem.ParseText and then TransToTextRich to
 * fill an NdTextRich with animated emoji, and formats its timestamp as clock time, "yesterday" or
 * month/day depending on its age in whole days. The conversation row reads and clears the
 * per-partner unread count in GameDataPool's chat history and opens the private chat window
 * through GUIChatArray. The bubble sizes itself from the text's preferred size, clamped by sizes
 * cached in Awake.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class ChatEmotionItem : MonoBehaviour
{
    public string emotionName = string.Empty;
    public Action<string> delegateAction;
    public GUIEmotion guiEmotion;

    public void AddDelegate(Action<string> delAction)
    {
        delegateAction = delAction;
    }

    /// <summary>
    /// Sends the emoji name with a trailing space to the emotion panel's callback, then hides that
    /// panel whether or not a callback was set.
    /// </summary>
    public void OnClick()
    {
        if (guiEmotion != null && guiEmotion.delegateAction != null)
            guiEmotion.delegateAction(emotionName + " ");
        if (guiEmotion != null)
            guiEmotion.gameObject.SetActive(false);
    }
}

public class ChatPrivateChannelPlayerItem : MonoBehaviour
{
    public NdTextRich contexTextRich;
    public Text textDataTime;
    public Text textPlayerName;
    public Image imgPlayerHead;
    public Text textUnReadMsg;

    long m_PlayerID;
    public GUIChatArray guiChatArray;

    void Awake()
    {
        contexTextRich.IsEmotionAni = true;
    }

    /// <summary>
    /// Fills the row from a history item; the name shown is always the other party's, so it is also
    /// the key used for the unread count here and in OnClick.
    /// </summary>
    public void SetChatHistoryItem(ChatHistoryItem historyItem,uint lookFace)
    {
        contexTextRich.ClearTextInfos();
        List<ChatHistoryItem.SpecialTextIndexInfo> tmpSpecialTextsInfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        string parseContent = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.privatePlayerItemContent, historyItem, ref tmpSpecialTextsInfo, "");

        ChatHistoryItem.TransToTextRich(contexTextRich, parseContent, 0, contexTextRich.fontSize, contexTextRich.fontSize, tmpSpecialTextsInfo);

        // When the local hero sent the message the partner is the receiver, otherwise the sender.
        if (Singleton<GameManager>.Instance.heroDataPool.HeroName == historyItem.SenderName)
        {
            textPlayerName.text = historyItem.ReceiverName;
        }
        else
        {
            textPlayerName.text = historyItem.SenderName;
        }

        DateTime timeTick = DateTimeEx.GetTime(historyItem.TimeTick);
        string sendTimerStr=string.Empty;

        System.DateTime dtNow = System.DateTime.Now;
        // Whole elapsed days, truncated: 26 hours ago gives 1, which falls to the clock-time
        // branch; only exactly 2 days reads "yesterday", and 3 or more shows month and day.
        int days = (dtNow - timeTick).Days;

        if (days > 2)
        {
            sendTimerStr= string.Format("{0:00}月{1:00}日", timeTick.Month, timeTick.Day);
        }
        else if (days > 1)
        {
            sendTimerStr="昨天";
        }
        else
        {
            sendTimerStr= string.Format("{0:00}:{1:00}", timeTick.Hour, timeTick.Minute);
        }

        textDataTime.text = sendTimerStr;

        m_PlayerID = (long)historyItem.SenderGuid;

        //设置未读消息
        int unReadAmount = GameDataPool.Instance.chatHistory.GetUnReadAmountPrivateChannelMsg(textPlayerName.text);
        // A count of zero hides the badge's parent, so the badge image disappears along with the
        // number; counts above 99 are capped to "99+".
        if (unReadAmount==0)
        {
            textUnReadMsg.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            textUnReadMsg.transform.parent.gameObject.SetActive(true);//需要把整个控件都隐藏掉，不然通过脚本设置图片还是会显示
            textUnReadMsg.text = unReadAmount.ToString();
            if(unReadAmount > 99)
            {
                textUnReadMsg.text = "99+";
            }
        }
        StartCoroutine(SetHead(lookFace));
    }

    /// <summary>
    /// Clears the unread count before opening the window, so the badge is reset as soon as the
    /// conversation is opened; it does nothing when no GUIChatArray is assigned.
    /// </summary>
    public void OnClick()
    {
        if (guiChatArray == null)
            return;

        GameDataPool.Instance.chatHistory.ClearUnReadAmountPrivateChannelMsg(textPlayerName.text);

        guiChatArray.guiChatPrivateMain.SetData(textPlayerName.text, m_PlayerID);
        guiChatArray.ShowPrivateMainUI();
    }

    /// <summary>
    /// Assigns the head sprite right away, then yields one frame before the coroutine ends.
    /// </summary>
    IEnumerator SetHead(uint lookFace)
    {
        imgPlayerHead.sprite = UIResource.GetHeadSprite(lookFace);
        yield return null;
    }
}

/// <summary>
/// Message bubble with two mirrored layouts, one for the local player and one for the other side;
/// only the one matching IsMeSend is shown, and its text, background and head are resized to the
/// content.
/// </summary>
public class ChatPrivateContentItem : MonoBehaviour
{
    public RectTransform myRectTransform;
    public RectTransform otherRectTransform;
    public Image myHead;
    public Image otherHead;
    public Image myContentBg;
    public Image ohterContentBg;
    public NdTextRich myContent;
    public NdTextRich otherContent;
    public Text txtDataTime;
    public RectTransform m_RectTransform;

    float m_FContentBgInitHeight;//Image高度的初始大小，这样设置为了防止太小
    float m_FContentBgInitWidth;//Image宽度的初始大小，这样设置为了防止太小
    float m_FContentInitWidth;//内容的初始大小，这样设置为了防止太小
    /// <summary>
    /// The cached limits are read from the local player's side only and are then used for both
    /// sides, so both prefabs' bubbles are expected to have matching starting sizes.
    /// </summary>
    void Awake()
    {

        m_RectTransform = this.GetComponent<RectTransform>();
        m_InitSize = m_RectTransform.rect.size;
        myContent.IsEmotionAni = true;
        otherContent.IsEmotionAni = true;
        m_FContentBgInitHeight = myContentBg.rectTransform.sizeDelta.y;
        m_FContentBgInitWidth = myContentBg.rectTransform.sizeDelta.x;
        m_FContentInitWidth = myContent.rectTransform.sizeDelta.x;
    }

    Vector2 m_InitSize = Vector2.zero;
    /// <summary>
    /// timeTick is compared with this message's time to decide whether to show a timestamp; passing
    /// 0 always shows it.
    /// </summary>
    public void SetChatHistoryItem(ChatHistoryItem historyItem, ulong timeTick)
    {
        if (m_RectTransform == null)
            m_RectTransform = this.GetComponent<RectTransform>();

        //使用高级文本清除所有文本，这样方便后期的表情文本添加而不用销毁预制件
        myContent.ClearTextInfos();
        otherContent.ClearTextInfos();

        NdTextRich tempContent;
        Image tempBgContent;
        RectTransform tempRect;
        Image tempHead;

        // Extra width added to the text width to get the background width; both branches use 50.
        int rectRelvate = 0;
        List<ChatHistoryItem.SpecialTextIndexInfo> tmpSpecialTextsInfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        string parseContent = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.privatePlayerItemContent, historyItem, ref tmpSpecialTextsInfo, "");

        if (historyItem.IsMeSend)
        {
            myRectTransform.gameObject.SetActive(true);
            tempRect = myRectTransform;
            otherRectTransform.gameObject.SetActive(false);
            //解析表情并转换为高级文本
            ChatHistoryItem.TransToTextRich(myContent, parseContent, 0, myContent.fontSize, myContent.fontSize, tmpSpecialTextsInfo);
            tempContent = myContent;
            tempBgContent = myContentBg;
            rectRelvate = 50;
            myHead.sprite = UIResource.GetHeadSprite(Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwLookFace + 10000);
            tempHead = myHead;
        }
        else
        {
            myRectTransform.gameObject.SetActive(false);
            otherRectTransform.gameObject.SetActive(true);
            tempRect = otherRectTransform;
            //解析表情并转换为高级文本
            ChatHistoryItem.TransToTextRich(otherContent, parseContent, 0, otherContent.fontSize, otherContent.fontSize, tmpSpecialTextsInfo);
            tempContent = otherContent;
            tempBgContent = ohterContentBg;
            rectRelvate = 50;
            otherHead.sprite = UIResource.GetHeadSprite(historyItem.LookFace);
            tempHead = otherHead;
        }

        //按照内容大小设置自身大小
        DateTime timeTamp = DateTimeEx.GetTime(timeTick);
        DateTime dtime = DateTimeEx.GetTime(historyItem.TimeTick);

        //超过三分钟的信息才显示时间
        TimeSpan timeSp = dtime - timeTamp;

        // Truncated to whole minutes: a gap of 3 min 59 s gives 3 and hides the time, 4 minutes
        // shows it, and a negative gap hides it too.
        var minutes = (int)timeSp.TotalMinutes;
        if (timeTick == 0 || minutes > 3)
        {
            txtDataTime.gameObject.SetActive(true);
            string strDTime = string.Empty;


            System.DateTime dtNow = System.DateTime.Now;
            int days = (dtNow - dtime).Days;
            if (days > 2)
            {
                strDTime =  string.Format("{0:00}月{1:00}日{2:00}:{3:00}", dtime.Month, dtime.Day,dtime.Hour,dtime.Minute);
            }
            else if (days > 1)
            {
                strDTime = string.Format("昨天{0:00}:{1:00}", dtime.Hour, dtime.Minute);
            }
            else
            {
                strDTime = string.Format("{0:00}:{1:00}", dtime.Hour,dtime.Minute);
            }

            txtDataTime.text = strDTime;
        }
        else
        {
            txtDataTime.gameObject.SetActive(false);
        }

        //内容宽度大小
        tempContent.rectTransform.sizeDelta = new Vector2(Mathf.Min(tempContent.preferredWidth,m_FContentInitWidth), tempContent.rectTransform.sizeDelta.y);

        // Adds 20 to the text height for padding, floored at the background's starting height:
        // preferred height 30 with a starting height of 60 gives 50, which is raised to 60.
        float contentHeight = tempContent.preferredHeight + 20;
        if (contentHeight < m_FContentBgInitHeight)
            contentHeight = m_FContentBgInitHeight;
        //内容背景大小
        tempBgContent.rectTransform.sizeDelta = new Vector2(Mathf.Min(tempContent.preferredWidth + rectRelvate, m_FContentBgInitWidth), contentHeight);

        //因为内容背景的范围可能比头像高，但是又必须对称，所以按照两者之中比较高的一个来设置
        float rectHeight = contentHeight;
        if (tempHead.rectTransform.sizeDelta.y > rectHeight)
            rectHeight = tempHead.rectTransform.sizeDelta.y;

        //内容框大小
        tempRect.sizeDelta = new Vector2(tempRect.sizeDelta.x, rectHeight);

        //这个item的大小
        if (txtDataTime.gameObject.activeInHierarchy)
        {
            // Moves the content down by the time label's height and adds that height to the item,
            // so the list gets the full row height.
            tempRect.anchoredPosition = new Vector2(tempRect.anchoredPosition.x, -txtDataTime.rectTransform.sizeDelta.y);
            m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, rectHeight + txtDataTime.rectTransform.sizeDelta.y);
        }
        else
        {
            tempRect.anchoredPosition = new Vector2(tempRect.anchoredPosition.x, 0);
            m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, rectHeight);
        }
    }
}
