using System;
using UnityEngine;
using AppLogic;
using Network.StructMsg;

/// <summary>
/// 聊天面板 (GameChatDlg): switches between the chat view, the private conversation and the
/// emotion panel, and handles clicks on links in chat texts.
/// </summary>
public class GUIChatArray : GUIBaseWindow
{
    private static GUIChatArray s_Instance;

    public GUIChat guiChat;
    public GUIChatPrivateMain guiChatPrivateMain;
    public GUIEmotion guiEmotion;
    public GUIPrivateChannelTip guiPrivateChannelTip;

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    /// <summary>
    /// Options come as "key yes [value]" strings: "isPrivate yes name" opens the conversation with
    /// name, "IsEnteredFromSocialView yes" makes its return go back to the social panel.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
        string privateName = null;
        bool fromSocialView = false;
        if (initInfo != null)
        {
            for (int i = 0; i < initInfo.infos.Count; i++)
            {
                string[] parts = initInfo.infos[i].Split(new char[] { ' ' }, 3);
                if (parts.Length < 2 || parts[1] != "yes")
                {
                    continue;
                }
                if (parts[0] == "isPrivate" && parts.Length == 3)
                {
                    privateName = parts[2];
                }
                else if (parts[0] == "IsEnteredFromSocialView")
                {
                    fromSocialView = true;
                }
            }
        }

        guiChatPrivateMain.IsEnteredFromSocialView = fromSocialView;
        if (privateName != null)
        {
            guiChatPrivateMain.SetData(privateName, 0);
            ShowPrivateMainUI();
        }
        else
        {
            ShowChatUI();
        }
    }

    public void ShowChatUI()
    {
        guiChatPrivateMain.gameObject.SetActive(false);
        guiChat.gameObject.SetActive(true);
    }

    public void ShowPrivateMainUI()
    {
        guiChat.gameObject.SetActive(false);
        guiChatPrivateMain.gameObject.SetActive(true);
    }

    public void ShowSocialPanel()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameSocialDlg, null, AppMainScene.EnumSubDlg.GameMainDlg, false);
    }

    /// <summary>
    /// Opens the emotion panel; the chosen emotion code goes to callBack.
    /// </summary>
    public void ShowEmotionUI(Action<string> callBack)
    {
        guiEmotion.delegateAction = callBack;
        guiEmotion.gameObject.SetActive(true);
    }

    /// <summary>
    /// linkIndex is N of the clicked &lt;a href=N&gt;. An item link queries the item (or pet) from its
    /// owner; a player link opens the private chat tip for that player.
    /// </summary>
    public static void OnHrefClick(NdTextRich textRich, string linkIndex)
    {
        int index = 0;
        if (textRich == null || !int.TryParse(linkIndex, out index) || index < 0 || index >= textRich.LinkInfos.Count)
        {
            return;
        }
        NdTextRich.TextLinkIndexInfo info = textRich.LinkInfos[index];
        NdTextRich.TextLinkIndexInfo_Item itemInfo = info as NdTextRich.TextLinkIndexInfo_Item;
        if (itemInfo != null)
        {
            if (itemInfo.itemtype == NdTextRich.PigeonMsgInfoType.Monster)
            {
                MsgQueryInfo.SendMsgQueryPigeonMonsterInfo(itemInfo.unItemId, itemInfo.strItemName, itemInfo.strOwner);
            }
            else
            {
                MsgQueryInfo.SendMsgQueryPigeonItemInfo(itemInfo.unItemId, itemInfo.strItemName, itemInfo.strOwner);
            }
        }
        else if (info.lineType == GameGlobalDefine.LinkType.PlayerInfo)
        {
            if (s_Instance == null || s_Instance.guiPrivateChannelTip == null)
            {
                return;
            }
            GUIPrivateChannelTip tip = s_Instance.guiPrivateChannelTip;
            tip.gameObject.transform.parent.gameObject.SetActive(true);
            tip.gameObject.SetActive(true);
            tip.SetData(info.stringData, info.longData);
        }
    }
}
