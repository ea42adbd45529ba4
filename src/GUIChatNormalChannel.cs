using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Normal-channel child view of the chat panel, with its input panel.
/// </summary>
public class GUIChatNormalChannel : MonoBehaviour
{
    public GameObject inputPanel;
    public InputField inputField;

    public void ShowInputPanel(bool show)
    {
        inputPanel.SetActive(show);
    }
}
