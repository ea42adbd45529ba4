/*
 * Keeps a friend list group with one row per friend id, stored in the base dictionary, plus a list
 * of friend records that the online and total counts read. Add builds a row, or hands a known id
 * to SetOnlineState, which copies the online flag into the stored record and moves the row to the
 * top when online or the bottom when offline.
 */
using GameLogic;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class SocialFriendListGroupCtrler : SocialListGroupCtrlerBase
{
    private List<GameLogic.LogicObj.Friend> data = new List<GameLogic.LogicObj.Friend>();

    public override void ClearOldData()
    {
        base.ClearOldData();
        this.data.Clear();
    }

    public void Add(GameLogic.LogicObj.Friend fdata)
    {
        // A friend already listed is updated in place, so a repeated add makes no second row.
        if (base.dic.ContainsKey(fdata.id))
        {
            this.SetOnlineState(fdata);
            return;
        }
        GameObject obj2 = this.AddObj(fdata.szName);
        SocialFriendButton component = obj2.GetComponent<SocialFriendButton>();
        // Only objects carrying a SocialFriendButton get recorded in the list and dictionary, so
        // only they count toward the totals.
        if (component != null)
        {
            component.SetData(fdata);
            this.data.Add(fdata);
            base.dic[fdata.id] = component;
            if (fdata.ucOnlineFlag > 0)
            {
                component.SetOnline();
                base.MoveToTop(component.gameObject);
            }
            else
            {
                component.SetOffline();
            }
        }
    }

    public int GetOnlineNum()
    {
        // Any flag above zero counts as online; flags 0, 1, 2 give 2.
        return this.data.FindAll(item => item.ucOnlineFlag > 0).Count;
    }

    public int GetTotalNum()
    {
        return this.data.Count;
    }

    public void SetOnlineState(GameLogic.LogicObj.Friend fdata)
    {
        GameLogic.LogicObj.Friend friend = this.data.Find(item => item.id.Equals (fdata.id));
        if (friend != null)
        {
            // Only the flag is copied into the stored record; an online button also receives the
            // new data through SetData.
            friend.ucOnlineFlag = fdata.ucOnlineFlag;
        }
        SocialFriendButton button = null;
        if (base.dic.TryGetValue(fdata.id, out button))
        {
            if (fdata.ucOnlineFlag > 0)
            {
                button.SetData(fdata);
                button.SetOnline();
                base.MoveToTop(button.gameObject);
            }
            else
            {
                button.SetOffline();
                base.MoveToBottom(button.gameObject);
            }
        }
    }

    public override void Show(bool flag)
    {
        // An empty list hides the group even when asked to show.
        if (flag && (this.GetTotalNum() > 0))
        {
            base.Show(true);
        }
        else
        {
            base.Show(false);
        }
    }
}
