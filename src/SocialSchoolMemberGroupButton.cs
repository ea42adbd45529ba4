/*
 * Header button for the school member group: it hands each added or changed member to its list
 * controller, reads total and online counts back from it, and redraws the two count labels.
 * Clicking alternates the list between shown and hidden, starting from hidden, and swaps the
 * arrows.
 */
using UnityEngine;

public class SocialSchoolMemberGroupButton:SocialGroupButtonBase
{
    public SocialSchoolMemberListGroupCtrler listController;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Add(GameLogic.LogicObj.SchoolMember memberData)
    {
        listController.Add(memberData);
        total = listController.GetTotalNum();
        // The online count is recounted from the list, so an existing name is not counted twice.
        listController.SetOnlineState(memberData);
        RefreshOnlineNumState();
        Refresh();
    }
    public void ChangeOnlineState(GameLogic.LogicObj.SchoolMember memberData)
    {
        listController.SetOnlineState(memberData);
        RefreshOnlineNumState();
        Refresh();
    }

    public void RefreshOnlineNumState()
    {
        online = listController.GetOnlineNum();
    }

    public void ButtonClicked()
    {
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
        // Zeroing first keeps the labels at 0 and 0 after the controller clears its buttons.
        online = 0;
        total = 0;

        listController.ClearOldData();

        Refresh();
    }
}
