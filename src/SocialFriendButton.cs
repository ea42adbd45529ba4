/*
 * Shows one friend in the social list with a name, an avatar and an online state marked for phone
 * or PC. SetData stores the friend, hides both markers and clears isAvatarLoaded. The next
 * LateUpdate then loads the avatar once, from a look-face lookup keyed by name. SetOnline and
 * SetOffline switch the avatar tint and the labels. A click broadcasts the name together with the
 * button position.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GameLogic.LogicObj;
using GameLogic;

public class SocialFriendButton : MonoBehaviour 
{
    public Text nameText;
    public Text legionText;
	public AvatarCullCtrler avatarImage;
	
	public Text offlineLabel;
	
	public GameObject onlinePhone;
	public GameObject onlinePC;
	
	Image image;
    private GameLogic.LogicObj.SocialDataBase friendData;
	
    public SocialDataBase SocialData { get { return this.friendData; } }

    private bool isAvatarLoaded = false;

    void Awake()
    {
        image = GetComponent<Image>();
    }

	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
	
	public void LateUpdate()
	{
        if (isAvatarLoaded)
            return;
        isAvatarLoaded = true;
        StartCoroutine(SetAvatar());
	}

    public void SetData(SocialDataBase data)
    {
        this.friendData = data;
        this.nameText.text = data.szName;
		onlinePhone.SetActive(false);
		onlinePC.SetActive(false);
        isAvatarLoaded = false;

    }

    public void SetLookface(uint dwValue)
    {
        // A uint is never below zero, so only a value of 0 is ignored.
        if (dwValue <= 0)
            return;
        this.friendData.dwLookFace = dwValue;
    }
	
    IEnumerator SetAvatar()
    {
        // The id comes from the name lookup plus 10000, not from friendData.dwLookFace.
        uint dwLookFace = GameLogic.GameMain.LookFaceData.GetValueByName(this.friendData.szName) + 10000;
        avatarImage.SetData(dwLookFace);
        yield return null;
    }
	 
	public void OnButtonClick()
	{
	    MessageHelper.Broadcast(MessageName.ShowSocialPopMenu, this.transform.position, this.friendData.szName);
	}

    public void SetOnline()
    {
        this.avatarImage.Show();
		offlineLabel.gameObject.SetActive(false);
		// Only one marker is turned on; the other stays as SetData or SetOffline left it.
		if(SocialData.isPhone>0)
		    onlinePhone.SetActive(true);
		else
		    onlinePC.SetActive(true);
    }

    public void SetOffline()
    {
		this.avatarImage.ShowGrey();
		onlinePC.gameObject.SetActive(false);
		onlinePhone.gameObject.SetActive(false);
		offlineLabel.gameObject.SetActive(true);
    }
}
