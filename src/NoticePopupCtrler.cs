/*
 * Popup that shows text in content and hides itself through CloseMe; a click closes it only when
 * isMessageOnly is true.
 */
using UnityEngine;
using UnityEngine.UI;


public class NoticePopupCtrler : MonoBehaviour 
{
    public RectTransform panel;
    public Text content;
    public Text text;
    public GameObject buttonNode;

    bool isMessageOnly = false;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void OnClick()
    {
        if (isMessageOnly)
            CloseMe();
    }

    public void CloseMe()
    {
        this.gameObject.SetActive(false);
    }

    public void SetContent(string text)
    {
        // Writes to content; the separate text field is left alone.
        content.text = text;
    }
}
