/*
 * The header that shows the current passport. Its arrows toggle the passport dropdown when more
 * than one passport is bound. Click flips the list and the arrows, then tells onClicked whether
 * the list is now closed.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;

public class GUISafetyCheckPassportInfo : MonoBehaviour
{
    public delegate void OnClickDele(bool flag);
    /// <summary>
    /// Receives true when the list has just been hidden and false when it has just been shown.
    /// </summary>
    public GUISafetyCheckPassportInfo.OnClickDele onClicked;
    public Text txtCurrPassportInfo = null;
    public GuiPassportHead guiHead = null;
    public Image imgArrowUp = null;
    public Image imgArrowDown = null;
    public Transform ftPassportList = null;

    public void Init()
    {
        bool show = PassportInfoMgr.Instance.GetBingPassportCount() > 1;
        imgArrowDown.gameObject.SetActive(show);
        imgArrowUp.gameObject.SetActive(false);
    }
    public void SetCurrPassportInfo(CppMsg.CppMsgPassportInfo info)
    {
        txtCurrPassportInfo.text = PassportInfoMgr.TransForShow(info.passportName);
        if (guiHead != null)
        {
            guiHead.SetPassportInfo(info);
        }
    }

    public void Click()
    {
        if (PassportInfoMgr.Instance.GetBingPassportCount() <= 1)
        {
            return;
        }

        if (ftPassportList != null)
        {
            // Uses activeInHierarchy, so the list counts as hidden while any of its parents is
            // inactive.
            ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
            imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);

            if (onClicked != null)
            {
                onClicked(!ftPassportList.gameObject.activeInHierarchy);
            }
        }
    }

    public void HidePassportList()
    {
        // Goes through Click so the arrows and onClicked stay in step with the list.
        if (ftPassportList.gameObject.activeInHierarchy)
        {
            Click();
        }
    }
}
