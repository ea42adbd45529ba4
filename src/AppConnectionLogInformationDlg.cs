/*
 * Shows one login record in a detail dialog and hands the lock action and the return button back
 * to whoever owns it. SetData copies the record's fields into labels and lights at most one of
 * four device icons. Lock clicks go to a delegate that the caller assigns, and the return button
 * only hides the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 魔域互联登录信息详情对话框组件
/// </summary>
public class AppConnectionLogInformationDlg : MonoBehaviour {
    public delegate void LockdownDelegate();
    public LockdownDelegate onLockdownClicked;

    public Text dateTimeText;
    public Text accountText;
    public Text ipText;
    public Text serverText;

    public Image mobileImg;
    public Image pcImg;
    public Image mobileImgOffline;
    public Image pcImgOffline;

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="item">数据项</param>
    public void SetData(AppConnectionLogItem item) {
        // All four icons are cleared first, because the dialog is reused between records and the
        // switch below turns on at most one of them.
        this.mobileImg.gameObject.SetActive(false);
        this.pcImg.gameObject.SetActive(false);
        this.mobileImgOffline.gameObject.SetActive(false);
        this.pcImgOffline.gameObject.SetActive(false);

        // The record's numeric stamp is turned back into a string so the shared converter can
        // parse it, and the time is shown without seconds, for example 2021-3-5 09:07.
        this.dateTimeText.text = Base.TimeStamp.StampToDateTime(item.TimeStampLong.ToString()).ToString("yyyy-M-d HH:mm");

        this.accountText.text = "";
        // The account label stays empty unless a current passport exists.
        if (Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetCurrPassport() != null) {
            this.accountText.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(item.PassportName);
        }

        this.ipText.text = item.IpAddress + " " + item.Location;
        this.serverText.text = item.ServerName;

        // Device codes 0 and 2 share the PC icon, code 1 uses the mobile icon, and any other code
        // shows no icon at all.
        switch (item.Device) {
            case 0:
            case 2:
                if (item.Online) {
                    this.pcImg.gameObject.SetActive(true);
                } else {
                    this.pcImgOffline.gameObject.SetActive(true);
                }
                break;
            case 1:
                if (item.Online) {
                    this.mobileImg.gameObject.SetActive(true);
                } else {
                    this.mobileImgOffline.gameObject.SetActive(true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 锁定点击
    /// </summary>
    public void Lockdown() {
        // Lockdown does nothing when no handler has been assigned.
        if (onLockdownClicked != null) {
            onLockdownClicked();
        }
    }

    /// <summary>
    /// 返回按钮事件
    /// </summary>
    public void OnBtnReturn() {
        this.gameObject.SetActive(false);
    }

}
