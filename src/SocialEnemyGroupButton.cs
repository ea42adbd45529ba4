/*
 * Header button for the enemy group: it forwards added or changed enemies to its list controller,
 * copies the controller's total and online counts into the inherited fields, and redraws the
 * labels. Each click flips the list's visibility and the two arrows, starting from hidden.
 */
using UnityEngine;

public class SocialEnemyGroupButton : SocialGroupButtonBase
{
    public SocialEnemyListGroupCtrler listController;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Add(GameLogic.LogicObj.Enemy enemyData)
    {
        listController.Add(enemyData);
        total = listController.GetTotalNum();
        // The online count is recounted from the list, so an existing name is not counted twice.
        listController.SetOnlineState(enemyData);
        RefreshOnlineNumState();
        Refresh();
    }
    public void ChangeOnlineState(GameLogic.LogicObj.Enemy enemyData)
    {
        listController.SetOnlineState(enemyData);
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
        // Counts are zeroed before the controller clears, so Refresh then shows 0 and 0.
        online = 0;
        total = 0;

        listController.ClearOldData();

        Refresh();
    }
}
