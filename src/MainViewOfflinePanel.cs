/*
 * Fills the offline main-view panel from shared singletons. Init shows the not-logged-in sub-panel
 * when the server list reports a first run for the current passport; otherwise it shows the
 * logged-in sub-panel and refreshes the recent-server list. It then shows the passport name and
 * disables server choice when the passport's game-lock flag is set. Reset returns to the
 * not-logged-in layout with the button disabled.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using AppLogic;
using GameLogic;

public class MainViewOfflinePanel : MonoBehaviour
{
    public GameObject notLoggedInPanel;
    public GameObject hasLoggedInPanel;
    public GameObject gameLockIcon;
    public Button chooseServerButton;
    public GameObject avaliableTextObject;
    public GameObject notavaliableTextObject;
    public Text accountNameText;

    public MainViewRecentListManager recentListManager;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        this.gameObject.SetActive(true);
        if (Singleton<GameManager>.Instance.serverListData.CheckFirstRunByCurrentPassportName())
        {
            notLoggedInPanel.SetActive(true);
            hasLoggedInPanel.SetActive(false);
        }
        else
        {
            notLoggedInPanel.SetActive(false);
            hasLoggedInPanel.SetActive(true);
            recentListManager.Refresh2();
        }

        // With no current passport, the name text, lock icon, button and availability texts keep
        // whatever state they already had.
        if (Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetCurrPassport() != null)
        {
            accountNameText.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetCurrPassport().passportName);
            gameLockIcon.SetActive(Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetCurrPassport().bGameLock);
            // The lock icon and the button state are always opposite, and the two availability
            // texts follow the button.
            chooseServerButton.interactable = !Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetCurrPassport().bGameLock;
            avaliableTextObject.SetActive(chooseServerButton.interactable);
            notavaliableTextObject.SetActive(!chooseServerButton.interactable);
        }
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    public void Reset()
    {
        recentListManager.Reset();
        chooseServerButton.interactable = false;
        notLoggedInPanel.SetActive(true);
        hasLoggedInPanel.SetActive(false);
    }

    public void OnBtnLogin()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChooseServerVersion, null, AppMainScene.EnumSubDlg.GameMainDlg, false);
    }
}
