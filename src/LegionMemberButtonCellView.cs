/*
 * Shows one legion member in a scroller cell, with name, level, rank title, battle level and an
 * avatar. SetData fills the texts at once and clears isAvatarLoaded. The next LateUpdate then runs
 * SetAvatar once, which picks a look-face id and tints the avatar by online state. A click
 * broadcasts the member's name and the cell position for a social menu.
 */
using UnityEngine;
using System.Collections;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;
using GameLogic;
using GameLogic.LogicObj;
using System;

public class LegionMemberButtonCellView : EnhancedScrollerCellView 
{
    public Text nameText;
    public Text levelText;
    public Text rankText;
    public Text bpText;

    public AvatarCullCtrler avatarImage;
    /// <summary>
    /// Reset to false by every SetData, so the avatar is refreshed exactly once for each new
    /// member.
    /// </summary>
    private bool isAvatarLoaded = false;
    public SynMember SynMemberData {get;private set;}

    void Awake()
    {
	}
	
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {}

    public void LateUpdate()
    {
        if (isAvatarLoaded)
            return;
        isAvatarLoaded = true;
        StartCoroutine(SetAvatar());
    }

    public void SetData(SynMember data)
    {
        this.SynMemberData = data;
        this.nameText.text = data.szName;
        this.levelText.text = data.nHeroLev + GameContents.Get().strDefConfig.GetStrById(20004);
        int position = 0;
        // The rank goes through ToString and int.TryParse. On success the title comes from the
        // syndicate's member-title setting; otherwise string 10019 is shown.
        this.rankText.text = int.TryParse(data.nRank.ToString(), out position) ? SynMemberTitleResource.GetInstance().GetTitle(GameManager.Instance.syndicateData.synAttrInfo.ucMemberTitle, position) : ND.GET_STR(10019);
        this.bpText.text = data.nBattleLev + GameContents.Get().strDefConfig.GetStrById(20005);
        isAvatarLoaded = false;
    }

    public void SetLookFace(uint uid)
    {
        avatarImage.SetData(uid);
    }

    public void SetOnlineState(int nflag)
    {
        if (nflag > 0)
            SetOnline();
        else
            SetOffline();
    }

    public void SetOnline()
    {
        avatarImage.Show();
    }

    public void SetOffline()
    {
        avatarImage.ShowGrey();
    }

    IEnumerator SetAvatar()
    {
        
        // The local hero uses its own look face. Other members use memberInfo's look face, or
        // 10000 alone when memberInfo is null.
        if (SynMemberData.szName.Equals(GameManager.Instance.heroDataPool.HeroName))
            this.SetLookFace(GameManager.Instance.heroDataPool.HeroUserInfo.dwLookFace + 10000);
        else
        {
            if (SynMemberData.memberInfo == null)
                this.SetLookFace(10000);
            else
                this.SetLookFace(SynMemberData.memberInfo.dwLookFace + 10000);
        }
        SetOnlineState(SynMemberData.nOnline);
        yield return null;
    }

    public void OnButtonClicked()
    {
        MessageHelper.Broadcast(MessageName.ShowSocialPopMenu, this.transform.position, SynMemberData.szName);
    }
}
