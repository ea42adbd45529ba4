/*
 * Shows a short system message, such as the one carried by the target-offline event, and hides it
 * after showTime seconds, 2 by default. ShowText activates the object and resets the timer, and
 * OnUpdate adds each frame's time and deactivates the object once the total exceeds showTime.
 * Start hides it at first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUISystemTip : GUIBaseWindow
{  
    float m_TimeTick;

    public Text textContent;

    public float showTime = 2f;


    void Awake()
    {             
        MessageHelper.AddListener<string>(MessageName.UI_RecvTargetOffLine, ShowSysTip);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<string>(MessageName.UI_RecvTargetOffLine, ShowSysTip);
    }

    // Use this for initialization
    void Start()
    {
        this.gameObject.SetActive(false);
    }

    private void ShowSysTip(string tip)
    {
        ShowText(tip);
    }


    protected override void OnShow(bool show)
    {
        base.OnShow(show);
        m_TimeTick = 0;
    }

    public void ShowText(string text)
    {
        this.gameObject.SetActive(true);
        textContent.text = text;
        // Resetting the timer means a new tip that arrives during display gets the full time
        // again.
        m_TimeTick = 0;
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();

        m_TimeTick += Time.deltaTime;

        if (m_TimeTick > showTime)
        {
            this.gameObject.SetActive(false);
        }       
    }
}
