/*
 * A small pop-up menu for a named player. Show stores the name, activates the menu and places it
 * at the pointer, clamped horizontally so it stays on screen. Update hides it when a press or
 * touch ends outside its rect. Its actions open a private chat with the stored name, unless it is
 * the hero's own name, or copy the name to the clipboard.
 */
using UnityEngine;
using MyGUI;

public class SocialPopMenu : MonoBehaviour {

    public UnityEngine.UI.Text playerNameText;
    public UnityEngine.UI.Text btnChatText;
    public UnityEngine.UI.Text btnCopyNameText;
    public RectTransform rect;

    private string strName;

	void Start () {
        btnChatText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20001);
        btnCopyNameText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20002);
    }

	void Update () {
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && gameObject.activeInHierarchy))
        {
            // The test uses the mouse position for touches as well.
            bool flag = RectTransformUtility.RectangleContainsScreenPoint(rect, Input.mousePosition);
            if (!flag)
            {
                Hide();
            }
        }
	}

    public void Show(Vector3 pos, string targetName)
    {
        strName = targetName;
        playerNameText.text = strName;

        gameObject.SetActive(true);

        float x = Input.mousePosition.x;
        float y = Input.mousePosition.y;
        // Clamps the centre so half the menu width fits on each side; for example, a 200-wide menu
        // on a 1280 screen keeps x between 100 and 1180.
        if(x > Screen.width - rect.rect.size.x * .5f)
        {
            x = Screen.width - (rect.rect.size.x * .5f);
        } else if(x < rect.rect.size.x * .5f)
        {
            x = rect.rect.size.x * .5f;
        }

        Vector3 p = new Vector3(x, y, transform.position.z);
        transform.position = p;
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    public void PrivateChat()
    {
        if (strName.Equals(Singleton<GameManager>.Instance.heroDataPool.HeroName))
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(20009), 2F);
            return;
        }

        MessageHelper.Broadcast(MessageName.ShowPrivateChatPanel, strName);
    }

    public void CopyNameToClipboard()
    {
        if (!string.IsNullOrEmpty(strName))
        {
            PlatFormFunc.CopytoClipboard(strName);
        }
    }
}
