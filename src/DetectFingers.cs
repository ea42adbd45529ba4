using UnityEngine;
using MyGUI.CommonDlg;

/// <summary>
/// Detect 3 fingers to open the server change dialog
/// </summary>
public class DetectFingers : MonoBehaviour {

    /// <summary>
    /// Set false when the dialog opens; nothing in this class resets it.
    /// </summary>
    public static bool isReady = true;

    // Use this for initialization
    void Awake()
    {
        // Survives scene loads, so the gesture keeps working in every scene.
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // only work in debug mode
        if (!Singleton<AppManager>.Instance.IsDebug)
        {
            return;
        }
        // only work when active.
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }
        if (Input.touchCount >= 3)    // detect 3 fingers touching the screen at the same time
        {
            // Fires when touch 0 ends while three or more fingers are down, once per such release.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                isReady = false;

                GuiCommonDlg.Instance.dlgChangeServer.ShowMsg(null, "设置IP地址(test only!)", "IP地址","");

                return;
            }
        }
    }
}
