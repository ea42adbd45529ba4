/*
 * Keeps the enemy list group: one SocialFriendButton row per enemy id, ordered by the bFlagOnline
 * flag. Add builds a row for a new id, or treats a known id as a state update through
 * SetOnlineState. An enemy that comes online moves to the top and one that goes offline sinks to
 * the bottom. The stored Enemy list is what GetOnlineNum, GetTotalNum and the empty check in Show
 * read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine.UI;

public class SocialEnemyListGroupCtrler : SocialListGroupCtrlerBase
{
    /// <summary>
    /// Enemies that received a row; entries are added only together with a dic entry under the same
    /// id.
    /// </summary>
    private List<Enemy> data = new List<Enemy>();

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public override void ClearOldData()
    {
        // Clears the base group before the local records, so no record is left behind once its
        // rows are gone.
        base.ClearOldData();

        data.Clear();
    }

    public void Add(Enemy fdata)
    {
        // An entry already listed is updated in place, so a repeated add makes no second row.
        if (dic.ContainsKey(fdata.id))
        {
            SetOnlineState(fdata);
            return;
        }
        GameObject objbtn = AddObj(fdata.szName);
        SocialFriendButton btn = objbtn.GetComponent<SocialFriendButton>();
        // Without a SocialFriendButton on the new object, the enemy is not recorded and no dic
        // entry is made.
        if (btn)
        {
            btn.SetData(fdata);
            data.Add(fdata);
            dic[fdata.id] = btn;
            if (fdata.bFlagOnline)
            {
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                // Offline enemies added fresh are not reordered; only a later state change moves
                // them to the bottom.
                btn.SetOffline();
            }
        }
    }

    public void SetOnlineState(Enemy fdata)
    {
        // The stored record is found by id and given the incoming bFlagOnline value, which
        // GetOnlineNum later counts.
        Enemy cfinddata = data.Find(item => item.id.Equals(fdata.id));
        cfinddata.bFlagOnline = fdata.bFlagOnline;

        SocialFriendButton btn = null;
        if (dic.TryGetValue(fdata.id, out btn))
        {
            if (fdata.bFlagOnline)
            {
                // Only an enemy coming online gets its row data replaced with the incoming record.
                btn.SetData(fdata);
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
        // Example: three stored enemies, one flagged online, gives 1.
        List<Enemy> lst = data.FindAll(item => item.bFlagOnline);

        return lst.Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    public override void Show(bool flag)
    {
        // An empty list forces the group hidden whatever flag is passed.
        if (flag && GetTotalNum() > 0)
            base.Show(true);
        else
            base.Show(false);
    }
}
