/*
 * Group header for a friend list. It forwards friends and online changes to listController, copies
 * the total and online counts back from it, and redraws through the base class Refresh.
 * ButtonClicked folds the list open or shut. ClearOldData zeroes both counters and empties the
 * list.
 */
using UnityEngine;
using GameLogic;
using GameLogic.LogicObj;

public class SocialFriendGroupButton : SocialGroupButtonBase 
{
    public SocialFriendListGroupCtrler listController;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Add(Friend friendData)
    {
        this.listController.Add(friendData);
        this.total = this.listController.GetTotalNum();
        // The online count is recounted from the list, so an existing name is not counted twice.
        this.listController.SetOnlineState(friendData);
        // Runs after SetOnlineState so that the recount includes this friend's new state.
        RefreshOnlineNumState();
        this.Refresh();
    }

    public void ChangeOnlineState(Friend friendData)
    {
        listController.SetOnlineState(friendData);
        RefreshOnlineNumState();
        this.Refresh();
    }

    public void RefreshOnlineNumState()
    {
        this.online = listController.GetOnlineNum();
    }

    public void ButtonClicked()
    {
        // arrow1 marks the collapsed state and arrow2 the expanded one.
        if (this.isShowing)
        {
            this.listController.Show(false);
            this.isShowing = false;
            this.arrow1.SetActive(true);
            this.arrow2.SetActive(false);
        }
        else
        {
            this.listController.Show(true);
            this.isShowing = true;
            this.arrow1.SetActive(false);
            this.arrow2.SetActive(true);
        }
    }

    public void ClearOldData()
    {
        this.online = 0;
        this.total = 0;
        listController.ClearOldData();
        this.Refresh();
    }
}
