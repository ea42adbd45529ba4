/*
 * A list cell for a recently used server. SetData builds a ServerScrollerData from the saved
 * record, fills in the texts and avatar, and sets the load indicator. A click passes that data to
 * onCellClick. LateUpdate shows the avatar once more in a coroutine after each SetData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;
using GameLogic;
using MenuPrefabs.ServerDlg;

public class RecentButtonCellView : ServerButtonCellViewBase
{
    public delegate void OnClickDelegate(ServerScrollerData data);

    public Text nameText; // reference to our Text component
    public Text lastUserText; 
    public Text lastRecordText;
    public AvatarCullCtrler avatar;

    public ChooseServerButtonCellView.OnClickDelegate onCellClick; // this gets the reference for the OnClickDelegate

    private ServerScrollerData serverData;
    /// <summary>
    /// The avatar id is the record's dwLookFace plus 10000.
    /// </summary>
    private uint dwLookFaceId;

    private bool isAvatarLoaded;

    /// <summary>
    /// Call this when setting up the cell in your scroller
    /// </summary>
    /// <param name="data"></param>
    public void SetData(Data.RecentLoginServerXmlData data)
    {
        // setting up our data
        dwLookFaceId = data.dwLookFace + 10000;
        avatar.Show(dwLookFaceId);
        serverData = new ServerScrollerData();
        serverData.name = data.name;
        serverData.showname = data.showname;
        // Converts the stored timestamp to text in "yyyy-M-d HH:mm:ss" form.
        serverData.lastRecord = Base.TimeStamp.StampToDateTime(data.timestamp.ToString()).ToString("yyyy-M-d HH:mm:ss");
        serverData.lastUsername = data.playername;
        serverData.versionID = data.versionID;
        serverData.sectionID = data.sectionID;
        // setting up our display
        nameText.text = serverData.showname;
        lastUserText.text = serverData.lastUsername;
        lastRecordText.text = serverData.lastRecord;

        //显示服务器状态
        SetServerLoad();
        // Lets the next LateUpdate show the avatar once more.
        isAvatarLoaded = false;
    }

    /// <summary>
    /// This function is associated with the OnClick event of the Button component of the cell prefab
    /// </summary>
    public void OnClicked()
    {
        if (onCellClick != null)
            onCellClick(serverData);
    }

    private IEnumerator SetAvatar()
    {
        avatar.Show(dwLookFaceId);
        yield return null;
    }

    public void LateUpdate()
    {
        // Runs only once per SetData, because the flag is set before the coroutine starts.
        if (isAvatarLoaded)
            return;

        isAvatarLoaded = true;
        StartCoroutine(SetAvatar());

    }

    /// <summary>
    /// Exactly one indicator ends up active. Example: a load of 45 becomes 65 (+20) and lights
    /// stat2; 72 becomes 77 (+5) and lights stat3. A value of 0, or -1 for an unknown server,
    /// lights stat1. Values of 80 and above get no prefix and light stat3.
    /// </summary>
    void SetServerLoad()
    {
        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);
        int onlineStat = -1;
        onlineStat = Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStat(serverData.name);

        if (onlineStat == -1)
        {
            stat1.SetActive(true);
            LogModule.LogDebug(nameText.text + " onlineStat info not found");
            return;
        }

        //add Prefix at first
        if (onlineStat > 0 && onlineStat < stat1Value)
        {
            onlineStat += prefix1;
        }
        else if (onlineStat >= stat1Value && onlineStat < stat2Value)
        {
            onlineStat += prefix2;
        }
        else if (onlineStat >= stat2Value && onlineStat < stat3Value)
        {
            onlineStat += prefix3;
        }
        else if (onlineStat >= stat3Value && onlineStat < stat4Value)
        {
            onlineStat += prefix4;
        }

        if (onlineStat < iStat1)
        {
            stat1.SetActive(true);
        }
        else if (onlineStat >= iStat1 && onlineStat < iStat2)
        {
            stat2.SetActive(true);
        }
        else
        {
            stat3.SetActive(true);
        }
    }
}
