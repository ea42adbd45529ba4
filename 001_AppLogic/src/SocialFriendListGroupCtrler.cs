using UnityEngine;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;

/// <summary>
/// Holds friend buttons keyed by name, one button per name.
/// </summary>
public class SocialFriendListGroupCtrler: MonoBehaviour 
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

    public void Add(Friend data)
    {
        if (data == null)
            return;
        // A name already present updates its button's data instead of adding a new one.
        if(friends.ContainsKey(data.szName) == true)
        {
            friends[data.szName].SetData(data);
            return;
        }
        SocialFriendButton button = GameObject.Instantiate(buttonPrefab) as SocialFriendButton;
        button.SetData(data);
        button.transform.SetParent(this.transform);
        // New buttons start hidden, and Show(true) reveals them together with the group.
        button.gameObject.SetActive(false);
        
        // The local transform is reset after parenting so the button keeps the prefab's size and
        // position under its parent.
        button.transform.localPosition = Vector3.zero;
        button.transform.localScale = Vector3.one;
        button.transform.localRotation = Quaternion.identity;
        friends.Add(data.szName, button);
    }

    public void Show(bool flag)
    {
        this.gameObject.SetActive(flag);
        foreach (var friend in friends.Values)
        {
            friend.gameObject.SetActive(flag);
        }
        if (flag == true)
            CalcOnlineFriends();
    }

    public int GetTotalNum()
    {
        return friends.Count;
    }

    public int GetOnlineNum()
    {
        int outcome = 0;
        foreach (var item in friends)
        {
            // Counts the isOnline field on the stored data, not ucOnlineFlag.
            if (item.Value.SocialData.isOnline > 0)
                outcome++;
        }
        return outcome;
    }

    public void ClearOldData()
    {
        foreach (var groupMemButton in friends)
        {
            // This check keeps the prefab object itself from being destroyed.
            if (buttonPrefab.gameObject != groupMemButton.Value.gameObject)
                GameObject.Destroy(groupMemButton.Value.gameObject);
        }
        // The dictionary is cleared after the loop, because it cannot be modified while being
        // enumerated.
        friends.Clear();
    }

    public void SetOnlineState(Friend data)
    {
        if (data.ucOnlineFlag > 0)
            SetOnline(data.szName);
        else
            SetOffline(data.szName);
    }

    public void SetOnline(string name)
    {
        // Names not in the list are ignored.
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
        // Applies only while the friend chat view is open.
        if (DialogManager.Instance.CheckDialogExist(DialogConst.PATH_FRIENDCHATVIEW) == false)
            return;
        view = DialogManager.Instance.GetDialog(DialogConst.PATH_FRIENDCHATVIEW) as UIFriendView;
        if (view == null)
            return;

        float childSpace = buttonPrefab.GetComponent<RectTransform>().rect.height + view.padding;
        // Grows the desired size by one row per online friend. With a row height of 80, padding 10
        // and 3 online, that adds 270. Each Show(true) adds this amount again.
        view.desireSize += childSpace * GetOnlineNum();
    }
}
