/*
 * Header button for the partner group: each add or online change goes to its list controller, then
 * total and online are copied back from the controller before the two count labels are redrawn. A
 * click alternates between showing and hiding the list and swaps the arrow objects to match.
 */
using UnityEngine;

public class SocialPartnerGroupButton : SocialGroupButtonBase
{
    public SocialPartnerListGroupCtrler listController;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Add(GameLogic.LogicObj.Partner partnerData)
    {
        listController.Add(partnerData);
        total = listController.GetTotalNum();
        // The online count is recounted from the list, so an existing name is not counted twice.
        listController.SetOnlineState(partnerData);
        RefreshOnlineNumState();
        Refresh();
    }
    public void ChangeOnlineState(GameLogic.LogicObj.Partner partnerData)
    {
        listController.SetOnlineState(partnerData);
        RefreshOnlineNumState();
        Refresh();
    }

    public void RefreshOnlineNumState()
    {
        online = listController.GetOnlineNum();
    }

    public void ButtonClicked()
    {
        // isShowing is the only record of the open state here; it starts false, so the first click
        // shows the list.
        if (isShowing)
        {
            listController.Show(false);
            isShowing = false;

            arrow1.SetActive(true);
            arrow2.SetActive(false);
        }
        else
        {
            listController.Show(true);
            isShowing = true;

            arrow1.SetActive(false);
            arrow2.SetActive(true);
        }
    }

    public void ClearOldData()
    {
        online = 0;
        total = 0;

        listController.ClearOldData();

        Refresh();
    }
}
