/*
 * Popup for a chat player with two actions: open a private chat with that player, or copy the name
 * to the clipboard. SetData stores the name and ID and sets the label, and Show then activates the
 * tip together with its parent and moves it to the given position. Every action closes both again.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIPrivateChannelTip : MonoBehaviour
{
    public Text textPlayerName;
    public Text textPlayerLev;
    public Button btnEnterPrivate;

    public GUIChatArray guiChatArray;
    private string m_PrivatePlayerName;
    private long m_PrivatePlayerID;

    public Text btnChatText;
    public Text btnCopyNameText;

    public RectTransform rectTip;

    void Start()
    {

        // Button labels are read from the string table by ID when the tip starts.
        btnChatText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20001);
        btnCopyNameText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20002);
       

       
    }

    public void OnBtnPrivateChat()
    {
        CloseGuiPrivateChatTip();
        Debug.Log("OpenPrivateChatUI");
        // Passes the label text, which SetData set to the same name, together with the stored ID.
        guiChatArray.guiChatPrivateMain.SetData(textPlayerName.text, m_PrivatePlayerID);
        guiChatArray.ShowPrivateMainUI();
    }

    public void OnBtnCopyToClipboard()
    {
        // An empty name is not copied, but the tip still closes.
        if (!string.IsNullOrEmpty(m_PrivatePlayerName))
        {
            PlatFormFunc.CopytoClipboard(m_PrivatePlayerName);
        }
        CloseGuiPrivateChatTip();
    }

    public void SetData(string playerName, long playerID)
    {        
        m_PrivatePlayerName = playerName;
        m_PrivatePlayerID = playerID;

        textPlayerName.text = m_PrivatePlayerName;
    }

    public void CloseGuiPrivateChatTip()
    {
        this.gameObject.SetActive(false);
        // The parent is deactivated too, because Show activates both.
        gameObject.transform.parent.gameObject.SetActive(false);
    }

    public void Show(Vector3 pos)
    {
        this.transform.parent.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
        float Width = Input.mousePosition.x;
        if (Width > Screen.width - rectTip.rect.size.x * 0.5f)
        {
            Width = Screen.width - rectTip.rect.size.x * 0.5f;
        }
        else if (Width < rectTip.rect.size.x * 0.5f)
        {
            Width = rectTip.rect.size.x * 0.5f;
        }

        // The tip is placed at the pos argument in world space.
        this.transform.position = pos;
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
        this.transform.parent.gameObject.SetActive(false);
    }

}
