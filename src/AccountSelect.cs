/*
 * Slides an account list panel down by its own height and back up when an arrow is clicked, using
 * iTween value tweens. Awake records the start and end positions once. ArrowClicked flips a shown
 * flag, updates the arrow glyph and starts a half-second tween. iTween passes each step's value
 * back, by method name, to the callback that moves the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccountSelect : MonoBehaviour 
{    
    public RectTransform accountListPanel;
    public Text usernameText;
    public Text arrowText;
    private GameObject _accountListItemPrefab;

    private bool isAccountListShow;
    private Vector2 accountListPanelOriginalPos;
    private Vector2 accountListPanelDestPos;
	
    // Use this for initialization
    void Awake()
    {        
        _accountListItemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AccountListItem.prefab");
        accountListPanelOriginalPos = new Vector2(accountListPanel.anchoredPosition.x, accountListPanel.anchoredPosition.y);
        // Destination is the start shifted down by the panel's height, e.g. start y 0 with height
        // 300 gives y -300; it is measured once, so later size changes are not picked up.
        accountListPanelDestPos = accountListPanelOriginalPos + Vector2.down * accountListPanel.rect.size.y;
    }

    // Use this for initialization
	void Start () 
    {	
    }
	
	// Update is called once per frame
	void Update () 
    {
	}

    void ShowAccountList()
    {
        isAccountListShow = true;
        arrowText.text = "<";

        MoveDownAccountPanel();
    }

    void HideAccountList()
    {
        isAccountListShow = false;
        arrowText.text = ">";

        MoveUpAccountPanel();
    }

    public void ArrowClicked()
    {
        if(isAccountListShow)
        {
            HideAccountList();
        }
        else
        {
            ShowAccountList();
        }
    }

    void MoveDownAccountPanel()
    {
        // Tweens from the current position rather than the stored one, so reversing mid-slide
        // continues from wherever the panel is.
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", accountListPanel.anchoredPosition,
            "to", accountListPanelDestPos,
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutSine,
            "onupdate", "ChangeAccountPanelHeightCallback"));
    }

    void MoveUpAccountPanel()
    {
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", accountListPanel.anchoredPosition,
            "to", accountListPanelOriginalPos,
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutSine,
            "onupdate", "ChangeAccountPanelHeightCallback"));
    }

    /// <summary>
    /// iTween invokes this through the "onupdate" name string in both tweens; renaming it without
    /// changing those strings stops the panel from moving.
    /// </summary>
    void ChangeAccountPanelHeightCallback(Vector2 val)
    {
        accountListPanel.anchoredPosition = val;
    }
}
