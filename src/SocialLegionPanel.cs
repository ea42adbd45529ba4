/*
 * Shows the player's legion details. On enable it picks the joined or not-joined panel by whether
 * a legion id above zero is present. Init, SetSynAnnounceMsg and UpdateSynInfo fill the labels
 * from the shared syndicate data in GameManager. The announcement is written to two labels, with a
 * default string when it is empty, and UpdateSynInfo also refreshes the total contribution through
 * UpdateProffer.
 */
using UnityEngine;

public class SocialLegionPanel : MonoBehaviour {

    public GameObject notJoinedPanel;
    public GameObject joinedPanel;

    public UnityEngine.UI.Text statTitle;
    public UnityEngine.UI.Text statLevel;
    public UnityEngine.UI.Text statLeader;
    public UnityEngine.UI.Text statMyRank;
    public UnityEngine.UI.Text statBattlePointShared;
    public UnityEngine.UI.Text statTotalShare;
    public UnityEngine.UI.Text bbContent;

    //Legion announcement
    public GameObject legionAnnouncement;
    public UnityEngine.UI.Text legionAnnouncementText;

	void Start () {
	
	}

    void Update () {
	
	}

    /// <summary>
    /// Runs each time the panel becomes active, so the sub-panel choice follows the current data; a
    /// null attribute record or an id of 0 counts as not joined.
    /// </summary>
    void OnEnable()
    {
        //根据公会的添加与否显示不同的界面
        if ((Singleton<GameManager>.Instance.syndicateData.synAttrInfo != null) && (Singleton<GameManager>.Instance.syndicateData.synAttrInfo.idSyndicate > 0))
        {
            joinedPanel.SetActive(true);
            notJoinedPanel.SetActive(false);
        }
        else
        {
            joinedPanel.SetActive(false);
            notJoinedPanel.SetActive(true);
        }
    }

    public void Init()
    {
        statLeader.text = string.Empty;
        statLevel.text = string.Empty;
        statBattlePointShared.text = "0";
        statTotalShare.text = "0";
        // The rank label starts from the rank config entry with id 0 until UpdateSynInfo replaces
        // it with the member title.
        statMyRank.text = Singleton<GameContents>.Get().synRankConfig.GetStrById(0);
        bbContent.text = string.IsNullOrEmpty(Singleton<GameManager>.Instance.syndicateData.announceMsg) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : Singleton<GameManager>.Instance.syndicateData.announceMsg;
        legionAnnouncementText.text = string.IsNullOrEmpty(Singleton<GameManager>.Instance.syndicateData.announceMsg) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : Singleton<GameManager>.Instance.syndicateData.announceMsg;
        // Called last so that real values, when the attribute record exists, overwrite the blank
        // defaults set above; without a record the defaults stay.
        UpdateSynInfo();
    }

    public void SetSynAnnounceMsg(string content)
    {
        // Only spaces and newlines are trimmed at both ends, so a message made only of those, such
        // as " \n ", shows the default string instead.
        string text = content.TrimStart(new char[]
        {
            ' ',
            '\n'
        });
        text = text.TrimEnd(new char[]
        {
            ' ',
            '\n'
        });
        bbContent.text = (string.IsNullOrEmpty(text) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : text);
        legionAnnouncementText.text = (string.IsNullOrEmpty(text) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : text);
    }

    public void UpdateSynInfo()
    {
        // Returns before touching any label when there is no attribute record, which also skips
        // UpdateProffer.
        if (Singleton<GameManager>.Instance.syndicateData == null || Singleton<GameManager>.Instance.syndicateData.synAttrInfo == null)
        {
            return;
        }
        statLeader.text = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.szLeader;
        statLevel.text = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucSynRank.ToString();
        statBattlePointShared.text = "0";
        int ucMemberTitle;
        if (Singleton<GameManager>.Instance.syndicateData == null || Singleton<GameManager>.Instance.syndicateData.synAttrInfo == null)
        {
            ucMemberTitle = 0;
        }
        else
        {
            ucMemberTitle = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucMemberTitle;
        }
        int ucMemberTitle2 = ucMemberTitle;
        // The title is looked up from both the member title value and the rank field of the
        // attribute record.
        statMyRank.text = SynMemberTitleResource.GetInstance().GetTitle(ucMemberTitle2, Singleton<GameManager>.Instance.syndicateData.synAttrInfo.usRank);
        UpdateProffer();
    }

    public void UpdateProffer()
    {
        statTotalShare.text = Singleton<GameManager>.Instance.heroAttribute.GetSyndicateProfferTotal().ToString();
    }

    public void UpdateSynName(string strname)
    {
        statTitle.text = strname;
    }

    public void ShowLegionAnnouncement(bool flag)
    {
        legionAnnouncement.SetActive(flag);
    }
}
