/*
 * Shows one private conversation with the player given to SetData and sends lines to that player.
 * SetData has to run before the window is shown, because OnShow, RefreshContent and DeleteLeaveMsg
 * all use m_PlayerName. A send goes through the static SendMsg, which checks the text, passes it
 * to MsgTalk.SendMsg and, for a private line that succeeds, writes it into GameDataPool's chat
 * history. RefreshContent then rebuilds the scroll list from that history, both after a send and
 * whenever a private message event arrives. InputTextChanged limits the input as it is typed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using MyGUI.CommonDlg;

using Network.StructMsg;

using AppLogic;

public class GUIChatPrivateMain : GUIBaseWindow
{
    public GUIChatArray guiChatArray;

    public Text textPlayerName;
    public InputField inputField;


    public ScrollViewList contScrollViewList;

    private string m_PlayerName;

    /// <summary>
    /// Read by OnBtnReturn: true goes back to the social panel, false goes back to the chat UI with
    /// its filter set to the private channel.
    /// </summary>
    public bool IsEnteredFromSocialView { get; set; }

    void Awake()
    {
        MessageHelper.AddListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    /// <summary>
    /// The Return key sends, just like the send button.
    /// </summary>
    public override void HandleInput()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            OnBtnSendMsg();
        }

    }


    public void OnBtnReturn()
    {
        base.gameObject.SetActive(false);
        if (IsEnteredFromSocialView)
        {
            guiChatArray.ShowSocialPanel();
            return;
        }
        guiChatArray.ShowChatUI();
        guiChatArray.guiChat.ChannelFilter = ChatLogic.ChannelType.Private;        
    }

    public void OnBtnSocial()
    {
        //return to the social
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameSocialDlg,null,AppMainScene.EnumSubDlg.GameMainDlg, false);        
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }


    public void OnBtnEmotion()
    {
        guiChatArray.ShowEmotionUI(EmotionCallBack);
    }


    public void EmotionCallBack(string text)
    {
        // Emotion text is appended at the end of the input, not at the caret.
        inputField.text = inputField.text + text;
    }

    /// <summary>
    /// Rejects empty or whitespace-only text and emoji before sending; SendMsg keeps the sent line
    /// in the conversation.
    /// </summary>
    public void OnBtnSendMsg()
    {
        string szText = inputField.text.Trim();
        MsgTalk.SendMsgError tRetValue = SendMsg(2001, m_PlayerName, szText);
        if (tRetValue == MsgTalk.SendMsgError.Sucess)
        {
            // The input is cleared only on success, so a refused line stays in place for editing.
            inputField.text = "";
            RefreshContent();
        }
    }

    /// <summary>
    /// Sends the text from the hero on the channel to the receiver; empty text, emoji and each
    /// refusal of MsgTalk.SendMsg are shown as a tip. A private line sent is kept in the local
    /// history of that conversation.
    /// </summary>
    internal static MsgTalk.SendMsgError SendMsg(ushort channel, string recName, string szText)
    {
        if (string.IsNullOrEmpty(szText))
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("发送信息不能为空", 2f);
            // Returns MsgNone without calling MsgTalk at all.
            return MsgTalk.SendMsgError.MsgNone;
        }

        if (ChatLogic.isContainEmojiCharacter(szText))
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("不支持自带的Emoji表情", 2f);
            return MsgTalk.SendMsgError.invalidCharError;
        }


        MsgTalk.SendMsgError tRetValue = MsgTalk.SendMsg(channel, GameManager.Instance.heroDataPool.HeroName,
                                                         recName, szText);
        // Only the private channel writes history; other channels only send. The entry records the
        // hero as both account owner and sender and recName as receiver, leaves SenderGuid at 0,
        // and takes its time from DateTimeEx.GetCreatetime cast to uint.
        if (tRetValue == MsgTalk.SendMsgError.Sucess && channel == (ushort)ServerChatChannelType._TXTATR_PRIVATE)
        {
            ChatHistoryItem chatItem = new ChatHistoryItem();
            chatItem.AccountPlayerName = GameManager.Instance.heroDataPool.HeroName;
            chatItem.ChannelType = ChatLogic.ChannelType.Private;
            chatItem.SenderGuid = 0;
            chatItem.SenderName = GameManager.Instance.heroDataPool.HeroName;
            chatItem.ReceiverName = recName;
            chatItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
            chatItem.ParseText(szText);

            GameDataPool.Instance.chatHistory.AddChatHistoryItem(chatItem);
        }
        else if (tRetValue == MsgTalk.SendMsgError.MsgLenError) //消息太长
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("发送消息太长", 2f);
        }
        else if (tRetValue == MsgTalk.SendMsgError.invalidCharError) //非法字符
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("发送消息包含非法字符", 2f);
        }
        else if (tRetValue == MsgTalk.SendMsgError.TalkToOneself)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("不能对自己说话！", 2f);
        }
        // Any other result is returned without a tip; OnBtnSendMsg acts only on Sucess.
        return tRetValue;
    }


    /// <summary>
    /// Sets both the label and m_PlayerName, which every other method uses as the key for this
    /// conversation.
    /// </summary>
    public void SetData(string playerName, long playerID)
    {
        textPlayerName.text = playerName;
        m_PlayerName = playerName;
    }

    protected override void OnShow(bool show)
    {
        base.OnShow(show);

        if (show)
        {
            // Each opening starts with an empty input.
            inputField.text = string.Empty;


            RefreshContent();

            //清除留言提示显示
            DeleteLeaveMsg();
        }
    }

    private void DeleteLeaveMsg()
    {
        MsgName.SendMsg(MsgName.enNameAct.NAMEACT_DeleteLeaveWord, m_PlayerName);
    }



    public void RefreshContent()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // The unread count for this partner is cleared on every refresh made while visible, so
        // messages that arrive while the window is open count as read.
        GameDataPool.Instance.chatHistory.ClearUnReadAmountPrivateChannelMsg(m_PlayerName);

        contScrollViewList.DeleteAll();
        List<ChatHistoryItem> privateHistory = GameDataPool.Instance.chatHistory.GetPrivateRecordByPlayerName(m_PlayerName);
        // With no record the list stays empty after DeleteAll.
        if (privateHistory == null)
        {
            return;
        }

        ulong TimeTick = 0;
        for (int i = 0; i < privateHistory.Count; i++)
        {
            var historyItem = privateHistory[i];
            if (historyItem != null)
            {
                // objParm boxes the tick of the previous non-null entry before TimeTick is
                // updated, so each row gets its predecessor's tick. For ticks 100, 160 and 400 the
                // rows receive 0, 100 and 160. A null entry is skipped and does not change
                // TimeTick.
                object objParm = new object();
                objParm = TimeTick;
                contScrollViewList.AddItemAsyc(objParm1 =>
                {
                    object[] itemParms = objParm1 as object[];
                    // The callback returns null rather than building a row when the parameter
                    // array does not have exactly two items.
                    if (itemParms.Length != 2)
                    {
                        return null;
                    }

                    ChatHistoryItem ChatItem = itemParms[0] as ChatHistoryItem;

                    UnityEngine.RectTransform goItem = contScrollViewList.GetItemObj("Prefab/GUI/Chat/PrivateContentItem.prefab");
                    goItem.gameObject.SetActive(true);

                    ChatPrivateContentItem controller = goItem.GetComponent<ChatPrivateContentItem>();
                    if (controller != null)
                    {
                        // The cast unboxes itemParms[1], which was boxed as a ulong above.
                        controller.SetChatHistoryItem(ChatItem, (ulong)itemParms[1]);
                    }
                    return goItem.GetComponent<RectTransform>();

                }, new object[] { historyItem, objParm }, ScrollViewList.DisplayPositionType.Last);

                // 每一次都要记录着这个TimeTick,用于比较
                TimeTick = historyItem.TimeTick;
            }
        }
    }

    /// <summary>
    /// Rejects an edit and restores the last accepted text when the input contains emoji or encodes
    /// to more than 100 bytes in GB2312. An ASCII letter takes one byte and a GB2312 Chinese
    /// character takes two, so 50 characters (100 bytes) pass and a 51st character is undone.
    /// </summary>
    public void InputTextChanged()
    {
        if (ChatLogic.isContainEmojiCharacter(inputField.text))
        {
            inputField.text = m_oldText;
            return;
        }

        byte[] arr = System.Text.Encoding.GetEncoding("GB2312").GetBytes(inputField.text);
        int textLen = arr.Length;
        if (textLen > 100)
        {
            inputField.text = m_oldText;
            return;
        }
        m_oldText = inputField.text;
    }
    /// <summary>
    /// Holds the last text that passed InputTextChanged and starts empty.
    /// </summary>
    string m_oldText = string.Empty;

    void OnGUI()
    {
    }
}
