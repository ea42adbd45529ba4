/*
 * Drives the main game window. Init builds the bottom bar once, then shows either the player panel
 * when online or the offline panel when not, and finally refreshes the two chat previews. The two
 * refresh methods also run whenever MessageHelper broadcasts their parameterless messages, which
 * are registered in Awake and removed in OnDestroy. Both go through ShowChatItem, which does
 * nothing while the window is inactive, so Init has to call them again each time the window is
 * shown. GetLastNormalChannelItem takes the newest entry of every non-world channel and every
 * private conversation and keeps the one with the latest TimeTick.
 */
using System.Collections.Generic;
using UnityEngine;
using AppLogic.MainScene.Common;

/// <summary>
/// 游戏主界面(GameMain.prefab): 在线时显示角色面板和最新的聊天, 离线时显示离线面板(选服和最近登录列表).
/// GameManager 登录游戏成功、GameCtrler 断线时调用 Init 刷新.
/// </summary>
public class MainViewCtrler : GUIBaseWindow
{
    public PlayerPanelCtrler playerPanel;
    public MainViewOfflinePanel offlinePanel;
    public MainViewChatNormalChannelContentItem chatNormalItem;     // 世界以外频道的最新一条
    public MainViewChatWorldChannelTextItem chatWorldItem;          // 世界频道(飞鸽)的最新一条

    /// <summary>
    /// Created on the first Init only, so later Init calls reuse it and the bottom bar is attached
    /// once per window.
    /// </summary>
    private GuiMainBottomPanel m_GuiMainBottomPanel;

    void Awake()
    {
        // Registered through the parameterless overload, so only a Broadcast with no arguments on
        // these names reaches them. OnDestroy must remove the same method groups.
        MessageHelper.AddListener(MessageName.RefreshChatPanelAtMainPanel, RefreshChatPanel);
        MessageHelper.AddListener(MessageName.RefreshPegionPanelAtMainPanel, RefreshPegionPanel);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.RefreshChatPanelAtMainPanel, RefreshChatPanel);
        MessageHelper.RemoveListener(MessageName.RefreshPegionPanelAtMainPanel, RefreshPegionPanel);
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (m_GuiMainBottomPanel == null)
        {
            m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(gameObject.GetComponent<RectTransform>());
            // The MyGame button is highlighted only when AddBottom actually returned a bar.
            if (m_GuiMainBottomPanel != null) m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.MyGame);
        }

        GameManager gm = Singleton<GameManager>.Instance;
        playerPanel.gameObject.SetActive(gm.OnLineState);
        if (gm.OnLineState)
        {
            // Online: the offline panel is reset and hidden before the hero name and stats are
            // filled in.
            offlinePanel.Reset();
            offlinePanel.gameObject.SetActive(false);
            playerPanel.SetName(gm.heroDataPool.HeroName);
            playerPanel.SetStat();
        }
        else
        {
            playerPanel.Reset();
            // 回到登录界面时 serverListData.Reset 清掉了载入标志, 按当前通行证重新载入最近登录列表
            if (!gm.serverListData.IsRecentListLoadComplete)
            {
                gm.serverListData.LoadRecentListState();
            }
            offlinePanel.Init();
        }
        // The previews refresh last so they see the online state set above; ShowChatItem hides
        // them when offline.
        RefreshChatPanel();
        RefreshPegionPanel();
    }

    /// <summary>
    /// 角色面板的按钮(背包, 宠物, 合成, 聊天)打开按钮所存序号的界面, 返回游戏主界面
    /// </summary>
    public void OnBtnShowDlg(int subDlg)
    {
        // subDlg is cast straight to EnumSubDlg, so the int stored on the button must be a valid
        // enum value. GameMainDlg is passed as the dialog to return to.
        AppLogic.AppMainScene.ShowDlg((AppLogic.AppMainScene.EnumSubDlg)subDlg, null, AppLogic.AppMainScene.EnumSubDlg.GameMainDlg, false);
    }

    void RefreshChatPanel()
    {
        ChatHistoryItem historyItem = GetLastNormalChannelItem();
        if (ShowChatItem(chatNormalItem.gameObject, historyItem))
        {
            // 点击最新一条在聊天面板中回复
            chatNormalItem.guiChatArray = AppLogic.AppMainScene.GetDlg(AppLogic.AppMainScene.EnumSubDlg.GameChatDlg) as GUIChatArray;
            chatNormalItem.SetChatHistoryItem(historyItem, 0);
        }
    }

    void RefreshPegionPanel()
    {
        List<ChatHistoryItem> world = GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(ChatLogic.ChannelType.World);
        // The newest world entry is the last one in the list. An empty list passes null, so the
        // item gets hidden.
        if (ShowChatItem(chatWorldItem.gameObject, world.Count > 0 ? world[world.Count - 1] : null))
        {
            // 与聊天面板一样, 最新一条为第1条
            chatWorldItem.SetChatHistoryItem(world[world.Count - 1], 0);
        }
    }

    /// <summary>
    /// 聊天只在线时显示, 没有记录时隐藏; 界面隐藏时不刷新(Init 会刷新)
    /// </summary>
    bool ShowChatItem(GameObject item, ChatHistoryItem historyItem)
    {
        // While the window is inactive nothing is changed and false is returned, so callers skip
        // filling the item.
        if (!gameObject.activeInHierarchy)
        {
            return false;
        }
        // The item is visible only when online and an entry exists. The return value mirrors this;
        // for example, offline with a message returns false.
        item.SetActive(Singleton<GameManager>.Instance.OnLineState && historyItem != null);
        return item.activeSelf;
    }

    /// <summary>
    /// 各频道(世界除外)和各私聊记录的最后一条中时间最晚的一条; 私聊按最近的会话排在最后
    /// </summary>
    ChatHistoryItem GetLastNormalChannelItem()
    {
        ChatHistory chatHistory = GameDataPool.Instance.chatHistory;
        List<ChatHistoryItem> lastItems = new List<ChatHistoryItem>();
        // Walks every channel value from Normal through MaxCount inclusive, skips World, and keeps
        // the last entry of each non-empty list.
        for (ChatLogic.ChannelType type = ChatLogic.ChannelType.Normal; type <= ChatLogic.ChannelType.MaxCount; type++)
        {
            List<ChatHistoryItem> items = chatHistory.GetChatHistoryByChannel(type);
            if (type != ChatLogic.ChannelType.World && items.Count > 0)
            {
                lastItems.Add(items[items.Count - 1]);
            }
        }
        foreach (ChatHistory.ChatPrivateHistory history in chatHistory.ChatPrivateHistories)
        {
            // The last entry of each private conversation is taken as its newest.
            lastItems.Add(history.chatPrivateHistory[history.chatPrivateHistory.Count - 1]);
        }
        ChatHistoryItem last = null;
        foreach (ChatHistoryItem item in lastItems)
        {
            // Using >= lets a later candidate win a tie. Private chats are added after channels,
            // so a channel item and a private item both at tick 100 yield the private one.
            if (last == null || item.TimeTick >= last.TimeTick)
            {
                last = item;
            }
        }
        // Null when no channel or private history has any entries; ShowChatItem turns that into a
        // hidden item.
        return last;
    }
}
