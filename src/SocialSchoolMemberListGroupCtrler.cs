/*
 * Keeps a list group of school member rows, one SocialFriendButton per member id. A member counts
 * as online when ucStatus is above zero, and as offline at zero. Add builds a row for a new id and
 * sends a repeated id to SetOnlineState. Online members are moved to the top and members dropping
 * to zero are moved to the bottom. The member list feeds GetOnlineNum, GetTotalNum and Show's
 * empty check.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine.UI;

public class SocialSchoolMemberListGroupCtrler : SocialListGroupCtrlerBase
{
    /// <summary>
    /// Members that were given a row, in the order they were added; row order on screen is handled
    /// separately by MoveToTop and MoveToBottom.
    /// </summary>
    private List<SchoolMember> data = new List<SchoolMember>();

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void ClearOldData()
    {
        // The base group is cleared first and the member records after it, leaving both counts at
        // zero.
        base.ClearOldData();

        data.Clear();
    }

    public void Add(SchoolMember mdata)
    {
        // An entry already listed is updated in place, so a repeated add makes no second row.
        if (dic.ContainsKey(mdata.id))
        {
            SetOnlineState(mdata);
            return;
        }
        GameObject objbtn = AddObj(mdata.szName);
        SocialFriendButton btn = objbtn.GetComponent<SocialFriendButton>();
        // A member whose spawned object lacks a SocialFriendButton is not recorded.
        if (btn)
        {
            btn.SetData(mdata);
            data.Add(mdata);
            dic[mdata.id] = btn;
            // Any positive ucStatus is treated as online; for example 1 or 3 shows online and 0
            // shows offline.
            if (mdata.ucStatus > 0)
            {
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                btn.SetOffline();
            }
        }
    }

    public void SetOnlineState(SchoolMember mdata)
    {
        SchoolMember cfinddata = data.Find(item => item.id.Equals(mdata.id));
        // The stored record takes the whole incoming ucStatus, not only an online or offline flag.
        cfinddata.ucStatus = mdata.ucStatus;

        SocialFriendButton btn = null;
        if (dic.TryGetValue(mdata.id, out btn))
        {
            if (mdata.ucStatus > 0)
            {
                // Row data is refreshed only while the status is positive; at zero, only the state
                // and position change.
                btn.SetData(mdata);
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
        // Example: statuses 0, 2 and 1 give two online members.
        List<SchoolMember> lst = data.FindAll(item => item.ucStatus>0);

        return lst.Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    public override void Show(bool flag)
    {
        // With no members, the group stays hidden even when flag is true.
        if (flag && GetTotalNum() > 0)
            base.Show(true);
        else
            base.Show(false);
    }
}
