/*
 * Builds the list of private-chat partners from the shared chat history and rebuilds it whenever a
 * private message event arrives or the window is shown. RefreshContent clears the scroll list,
 * walks the stored histories from last to first and queues a row for each one that holds messages,
 * passing the newest message of that conversation and its face value. Rows are created later by
 * the scroll list's asynchronous callback rather than in the loop. The listener is added in Awake
 * and removed in OnDestroy, so it lasts as long as the object does.
 */
using UnityEngine;
using UnityEngine.UI;


public class GUIChatPrivateChannelPlayerView : GUIBaseWindow
{
    public GUIChatArray guiChatArray;
    public static ulong testID = 999;
    public ScrollViewList contentScrollViewList;

    void Awake()
    {
        MessageHelper.AddListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }


    public void RefreshContent()
    {
        // Events are ignored while hidden; OnShow calls this again when the window opens, so
        // messages that arrived meanwhile appear then.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        contentScrollViewList.DeleteAll();
        var PrivateHistories = GameDataPool.Instance.chatHistory.ChatPrivateHistories;
        for (int i = PrivateHistories.Count - 1; i >= 0; i--)
        {
            ChatHistory.ChatPrivateHistory historyItem = PrivateHistories[i];
            // A null or empty history is skipped, and the walk goes on to the partners after it.
            if (historyItem==null || historyItem.chatPrivateHistory.Count == 0)
            {
                continue;
            }

            // Only histories whose userName equals the hero's own name get a row.
            if (historyItem.userName == GameManager.Instance.heroDataPool.HeroName)
            {
                contentScrollViewList.AddItemAsyc(objParm =>
                {
                    var goPrivateChannelPlayerItem = contentScrollViewList.GetItemObj("Prefab/GUI/Chat/PrivateChannelPlayerItem.prefab");
                    goPrivateChannelPlayerItem.gameObject.SetActive(true);
                    var controller = goPrivateChannelPlayerItem.GetComponent<ChatPrivateChannelPlayerItem>();
                    if (controller != null)
                    {
                        controller.guiChatArray = guiChatArray;
                        // Only the last entry of the conversation is shown on the row; the empty
                        // check above guarantees Count - 1 is a valid index, and each loop pass
                        // captures its own historyItem.
                        controller.SetChatHistoryItem(historyItem.chatPrivateHistory[historyItem.chatPrivateHistory.Count - 1], historyItem.lookFace);
                    }
                    return goPrivateChannelPlayerItem.GetComponent<RectTransform>();

                }, historyItem, ScrollViewList.DisplayPositionType.First);
            }
        }
    }


    protected override void OnShow(bool show)
    {
        base.OnShow(show);

        if (show)
        {
            RefreshContent();
        }
    }

    void OnGUI()
    {
    }

}
