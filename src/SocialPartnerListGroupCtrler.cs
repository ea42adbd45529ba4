/*
 * Keeps a list group of partner rows keyed by idUser, each row a SocialFriendButton reflecting the
 * partner's bOnline flag. Add either creates a row or passes a repeated idUser to SetOnlineState.
 * Partners coming online move to the top and those going offline move to the bottom. The kept
 * Partner records supply the online and total counts, and Show hides the group while none are
 * kept.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine.UI;

public class SocialPartnerListGroupCtrler : SocialListGroupCtrlerBase
{
    /// <summary>
    /// Partner records that have a row; the base class's dic maps each record's idUser to its
    /// button.
    /// </summary>
    private List<Partner> data = new List<Partner>();

    public override void ClearOldData()
    {
        // Base rows and lookup are cleared before the records so the counts drop to zero.
        base.ClearOldData();

        data.Clear();
    }

    public void Add(Partner pdata)
    {
        // An entry already listed is updated in place, so a repeated add makes no second row.
        if (dic.ContainsKey(pdata.idUser))
        {
            SetOnlineState(pdata);
            return;
        }
        GameObject objbtn = AddObj(pdata.szName);
        SocialFriendButton btn = objbtn.GetComponent<SocialFriendButton>();
        // The partner is kept only if the spawned object has a SocialFriendButton.
        if (btn)
        {
            btn.SetData(pdata);
            data.Add(pdata);
            dic[pdata.idUser] = btn;
            if (pdata.bOnline)
            {
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                // A newly added offline partner keeps the position AddObj gave it.
                btn.SetOffline();
            }
        }
    }

    public void SetOnlineState(Partner pdata)
    {
        Partner cfinddata = data.Find(item => item.idUser.Equals(pdata.idUser));
        cfinddata.bOnline = pdata.bOnline;

        SocialFriendButton btn = null;
        if (dic.TryGetValue(pdata.idUser, out btn))
        {
            if (pdata.bOnline)
            {
                // The row's data is replaced only on coming online; going offline keeps the old
                // data and changes state and position.
                btn.SetData(pdata);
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
        // Example: partners with bOnline true, false, true give 2.
        List<Partner> lst = data.FindAll(item => item.bOnline);

        return lst.Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    public override void Show(bool flag)
    {
        // Show(true) hides the group anyway when no partners are kept.
        if (flag && GetTotalNum() > 0)
            base.Show(true);
        else
            base.Show(false);
    }
}
