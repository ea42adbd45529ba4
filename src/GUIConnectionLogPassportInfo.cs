/*
 * Shows the current passport in a header and opens or closes the list of other bound passports. An
 * arrow image follows the state of the list. The header does nothing while one passport or none is
 * bound. Each toggle tells the onClicked handler the new state, and HidePassportList closes the
 * list through the same toggle so that the arrows and the handler stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIConnectionLogPassportInfo : MonoBehaviour
{
    public delegate void OnClickDele(bool flag);
    public OnClickDele onClicked;

    public Text txtCurrPassportInfo;
    public AppLogic.MainScene.Common.GuiPassportHead guiHead;
    public Image imgArrowUp;
    public Image imgArrowDown;
    public Transform ftPassportList;

    // Use this for initialization
    public void Init()
    {
        // The down arrow is shown only when more than one passport is bound; without it the header
        // gives no sign that it can be opened.
        bool bFlg = Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetBingPassportCount() > 1;
        imgArrowDown.gameObject.SetActive(bFlg);
        imgArrowUp.gameObject.SetActive(false);
    }

    /// <summary> 设置当前通行证的信息  </summary>
    /// <param name="info"> 当前通行证  </param>
    public void SetCurrPassportInfo(CppMsg.CppMsgPassportInfo info)
    {
        txtCurrPassportInfo.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(info.passportName);
        if (guiHead != null)
        {
            guiHead.SetPassportInfo(info);
        }
    }

    /// <summary>按下切换账号的事件 </summary>
    public void Click()
    {
        if (Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetBingPassportCount() <= 1) { return; }
        if (ftPassportList != null)
        {
            // Flips the list's visibility and then sets both arrows from the new state, so the up
            // arrow shows while the list is open.
            ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
            imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            if (onClicked != null)
            {
                // The handler gets true when the list has just been hidden and false when it has
                // just been shown.
                onClicked(!ftPassportList.gameObject.activeInHierarchy);
            }
        }
    }

    public void HidePassportList()
    {
        // Calls Click only when the list is visible, so calling this on a closed list does
        // nothing.
        if (ftPassportList.gameObject.activeInHierarchy)
        {
            Click();
        }
    }
}
