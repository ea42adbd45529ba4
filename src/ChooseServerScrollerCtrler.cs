/*
 * Shows one game server as a scroller cell, with its name, last user, last record and a three-step
 * load indicator. SetData first clears the widgets, then fills the texts. It then looks up the
 * server's online figure by name in the server config and lights one of stat1, stat2 or stat3. A
 * click stores the data on GameManager and broadcasts the server name.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class ChooseServerButtonCellView : MenuPrefabs.ServerDlg.ServerButtonCellViewBase
{
    public delegate void OnClickDelegate(ServerScrollerData data);
	public ChooseServerButtonCellView.OnClickDelegate onCellClick;
	
	public Text nameText;
    public Text lastUserText;
    public Text lastRecordText;

    private ServerScrollerData serverData;

    public void LateUpdate()
    {
    }

    public void SetData(ServerScrollerData data)
    {
        this.serverData = data;
        ResetUI();
        this.nameText.text = data.showname;
        this.lastUserText.text = data.lastUsername;
        this.lastRecordText.text = data.lastRecord;
        SetServerLoad();
    }

    private void SetServerLoad()
    {
        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);
        int onlineStat = -1;
        // A result of -1 is treated as no config entry for this name, which lights stat1 and logs
        // a debug line.
        onlineStat = GameManager.Instance.serverConfigXML.GetOnlineStat(serverData.name);
        if (onlineStat == -1)
        {
            stat1.SetActive(true);
            LogModule.LogDebug(this.nameText.text + " onlineStat info not found");
        }else
        {
            // Values above 0 and below 80 are raised before banding: 45 becomes 65 and lights
            // stat2, and 72 becomes 77 and lights stat3. Values of 0 and of 80 or more are left as
            // they are.
            if (onlineStat > 0 && onlineStat < 50)
                onlineStat += 20;
            else if (onlineStat >= 50 && onlineStat < 60)
                onlineStat += 15;
            else if (onlineStat >= 60 && onlineStat < 70)
                onlineStat += 10;
            else if (onlineStat >= 70 && onlineStat < 80)
                onlineStat += 5;

            // Banding: under 50 lights stat1, 50 to just under 75 lights stat2, and 75 or more
            // lights stat3.
            if (onlineStat < 50)
                stat1.SetActive(true);
            else if (onlineStat >= 50 && onlineStat < 75)
                stat2.SetActive(true);
            else
                stat3.SetActive(true);
        }
    }

    public void OnClicked()
    {
        // The data is stored before the broadcast so that listeners can read the chosen server
        // from GameManager.
        GameManager.Instance.lastServerScrollerData = serverData;
        MessageHelper.Broadcast(MessageName.SelectGameServerFinish, serverData.name);
    }

    private void ResetUI()
    {
        this.loadingIcon.SetActive(true);
        this.stat1.SetActive(false);
        this.stat2.SetActive(false);
        this.stat3.SetActive(false);
        this.nameText.text = string.Empty;
        this.lastUserText.text = string.Empty;
        this.lastRecordText.text = string.Empty;
    }
}


/// <summary>
/// Row data for server cells; the cell view reads name, showname, lastUsername and lastRecord.
/// </summary>
public class ServerScrollerData
{
    public int id;
    public string name;
    public string showname;
    public string lastUsername;
    public string lastRecord;
    public int versionID;
    public int sectionID;
    public int serverload;

}
