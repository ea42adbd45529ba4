/*
 * These are group header buttons for a social list. The shared base holds online and total counts
 * and writes them to two labels. The contact version forwards each added or updated contact to its
 * list controller, reads the counts back from it, and refreshes the labels. Clicking opens or
 * closes the list and swaps which of the two arrow objects is active.
 */
using UnityEngine;

public class SocialGroupButtonBase : MonoBehaviour {

    public UnityEngine.UI.Text onlineNum;
    public UnityEngine.UI.Text totalNum;

    public GameObject arrow1;
    public GameObject arrow2;
    /// <summary>
    /// Starts false, so the first click opens the list.
    /// </summary>
    protected bool isShowing = false;

    protected int online = 0;
    protected int total = 0;

    protected virtual void Refresh()
    {
        onlineNum.text = online.ToString();
        totalNum.text = total.ToString();
    }
}

public class SocialContactGroupButton : SocialGroupButtonBase {

    public SocialContactListGroupCtrler listController;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void Add(GameLogic.LogicObj.Contact contactData)
    {
        listController.Add(contactData);
        // Total is read back from the controller rather than counted here.
        total = listController.GetTotalNum();
        // The online count is recounted from the list, so an existing name is not counted twice.
        listController.SetOnlineState(contactData);
        RefreshOnlineNumState();
        Refresh();
    }
    public void ChangeOnlineState(GameLogic.LogicObj.Contact contactData)
    {
        listController.SetOnlineState(contactData);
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
        online = 0;
        total = 0;

        listController.ClearOldData();

        Refresh();
    }
}
