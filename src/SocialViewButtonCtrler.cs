/*
 * Switches between the friends and legion tabs: selecting a tab turns off the image of the
 * previous tab, turns on the one at the new index, and then invokes that tab's callback.
 */
using UnityEngine;

public class SocialViewButtonCtrler : MonoBehaviour {

    public FriendsSelectButtonDelegate onFriendsButtonSelect;
    public LegionSelectButtonDelegate onLegionButtonSelect;

    public delegate void FriendsSelectButtonDelegate();
    public delegate void LegionSelectButtonDelegate();

    public UnityEngine.UI.Image[] buttonImages;
    readonly Color selectedColor = Color.white;
    readonly Color normalColor = new Color(1f, 1f, 1f, .5f);

    int lastSelectedButtonIndex;

    void Awake()
    {
        lastSelectedButtonIndex = 0;
    }

	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    public void SelectButton(int index)
    {
        // lastSelectedButtonIndex starts at 0 in Awake, so the first switch hides image 0.
        buttonImages[lastSelectedButtonIndex].gameObject.SetActive(false);

        buttonImages[index].gameObject.SetActive(true);

        lastSelectedButtonIndex = index;
    }

    public void SelectFriendsButton()
    {
        // With no callback assigned, the tab is not switched at all.
        if (onFriendsButtonSelect != null)
        {
            SelectButton(0);
            onFriendsButtonSelect();
        }
    }

    public void SelectLegionButton()
    {
        if (onLegionButtonSelect != null)
        {
            SelectButton(1);
            onLegionButtonSelect();
        }
    }
}
