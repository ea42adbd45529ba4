/*
 * Keeps friend buttons keyed by name and switches them online or offline; names missing from the
 * map are ignored. CalcOnlineFriends grows the friend chat view's desired size by one button
 * height plus padding for each online friend, but only when that dialog exists as a UIFriendView.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;

public partial class SocialFriendListGroupCtrler
{
    public SocialFriendButton buttonPrefab;
    Dictionary<string, SocialFriendButton> friends = new Dictionary<string, SocialFriendButton>();

	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void SetOnline(string name)
    {
        if (friends.ContainsKey(name) == true)
        {
            SocialFriendButton button = friends[name];
            button.SetOnline();
        }
    }

    public void SetOffline(string name)
    {
        if (friends.ContainsKey(name) == true)
        {
            SocialFriendButton button = friends[name];
            button.SetOffline();
        }
    }

    private void CalcOnlineFriends()
    {
        UIFriendView view = null;
        if (DialogManager.Instance.CheckDialogExist(DialogConst.PATH_FRIENDCHATVIEW) == false)
            return;
        view = DialogManager.Instance.GetDialog(DialogConst.PATH_FRIENDCHATVIEW) as UIFriendView;
        if (view == null)
            return;

        // Example: a height of 80, padding of 10 and 3 online friends add 270. Each call adds to
        // desireSize again rather than setting it.
        float childSpace = buttonPrefab.GetComponent<RectTransform>().rect.height + view.padding;
        view.desireSize += childSpace * GetOnlineNum();
    }
}
