/*
 * Keeps a list of contact rows, one SocialFriendButton per contact id, in step with each contact's
 * online state. Add creates a row, or passes an id it already has to SetOnlineState. Rows that
 * come online move to the top and rows that go offline move to the bottom. The private list
 * supplies both counts, and Show keeps the group hidden while that list is empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine.UI;

public class SocialContactListGroupCtrler : SocialListGroupCtrlerBase
{
    /// <summary>
    /// Records that have been given a row, held next to the base class's dic of buttons by id;
    /// GetOnlineNum and GetTotalNum count this list, not the buttons.
    /// </summary>
    private List<Contact> data = new List<Contact>();
  
    public override void ClearOldData()
    {
        // The base state is cleared first and the local records after it, so both counts read zero
        // afterwards.
        base.ClearOldData();

        data.Clear();
    }

    public void Add(Contact cdata)
    {
        // An entry already listed is updated in place, so a repeated add makes no second row.
        if (dic.ContainsKey(cdata.id))
        {
            SetOnlineState(cdata);
            return;
        }
        GameObject objbtn = AddObj(cdata.szName);
        SocialFriendButton btn = objbtn.GetComponent<SocialFriendButton>();
        // The contact is stored and counted only when the spawned object carries a
        // SocialFriendButton; otherwise no record is kept for it.
        if (btn)
        {
            btn.SetData(cdata);
            data.Add(cdata);
            dic[cdata.id] = btn;
            if (cdata.bOnline)
            {
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                // A new offline row is not moved and stays where AddObj placed it.
                btn.SetOffline();
            }
        }
    }

    public void SetOnlineState(Contact cdata)
    {
        Contact cfinddata = data.Find(item => item.id.Equals(cdata.id));
        cfinddata.bOnline = cdata.bOnline;

        SocialFriendButton btn = null;
        if (dic.TryGetValue(cdata.id, out btn))
        {
            if (cdata.bOnline)
            {
                // The row's shown data is refreshed only when the contact comes online; an offline
                // update changes only its state and position.
                btn.SetData(cdata);
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                btn.SetOffline();
                MoveToBottom(btn.gameObject);
            }
        }
    }

    public int GetOnlineNum()
    {
        // Example: with five contacts of which two have bOnline set, this returns 2.
        List<Contact> lst = data.FindAll(item => item.bOnline);

        return lst.Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    public override void Show(bool flag)
    {
        // Show(true) on a group with no contacts still calls base.Show(false).
        if (flag && GetTotalNum() > 0)
            base.Show(true);
        else
            base.Show(false);
    }
}
