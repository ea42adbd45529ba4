/*
 * Fills a dialog with one security notice chosen by an index and keeps the info panel tall enough
 * for its text. Init reads the index from the single entry of the incoming string info and fetches
 * the notice from AppManager's safetyNoticeData. It passes notices in state 0 to
 * ModifyStateByIndex. It then fills the title, account label, passport and message from the string
 * table according to the notice type and turns on one of the two icons. OnUpdate runs each frame
 * and uses the LayoutElement that Init caches, so Init must run before the first update.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;

public class NoticeInfoDlg : GUIBaseWindow
{
    /// <summary>
    /// Shown for every handled notice type except the offline one; Init hides it first.
    /// </summary>
    public Image ImgmyIco;
    /// <summary>
    /// Shown only for the offline notice type.
    /// </summary>
    public Image ImgPhoneIco;
    public Text TxtTitle;
    public Text TxtAccount;
    public Text TxtAccountTitle;
    public Text TxtTime;
    /// <summary>
    /// Its preferred height sets the panel height: OnUpdate and the end of Init both set the
    /// panel's LayoutElement to it plus 60.
    /// </summary>
    public Text TxtInfo;
    public GameObject panelInfo;
    /// <summary>
    /// Cached from panelInfo by the first Init and stays null until then.
    /// </summary>
    LayoutElement layout;

    protected override void OnUpdate()
    {
        base.OnUpdate();
        // Example: a message with a preferred height of 140 gives the panel 200. The value is
        // written only when it differs, and a text change after Init is picked up on the next
        // frame.
        if (layout.preferredHeight != TxtInfo.preferredHeight + 60)
            layout.preferredHeight = TxtInfo.preferredHeight + 60;
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // The lookup runs once; a reused dialog keeps the first LayoutElement it found.
        if (layout == null)
            layout = panelInfo.GetComponent<LayoutElement>();

        // Any other entry count skips all text changes, so the labels keep what they showed before
        // and only the height at the end is recomputed.
        if (initInfo.infos.Count == 1)
        {
            // The entry is turned to text and then to an int; Convert.ToInt32 throws
            // FormatException if the text is not numeric.
            int changeid = Convert.ToInt32(initInfo.infos[0].ToString());
            // Both icons are hidden first so that only the one chosen by the type switch below is
            // visible, even when the dialog is reused.
            ImgmyIco.gameObject.SetActive(false);
            ImgPhoneIco.gameObject.SetActive(false);

            var notice = Singleton<AppManager>.Instance.safetyNoticeData.GetSafetyNoticebByIndex(changeid);
            // A missing notice returns here. The icons stay hidden, the texts from any earlier
            // call remain, and the height update at the end of Init is skipped; OnUpdate still
            // corrects the height.
            if (notice == null)
                return;

            // Only a notice whose State is 0 is passed to ModifyStateByIndex; notices in any other
            // state are shown without that call.
            if (notice.State == 0)
                Singleton<AppManager>.Instance.safetyNoticeData.ModifyStateByIndex(changeid);

            var type = (SafetyNoticeType)notice.NotifyType;
            // The time is set before the switch, so it is filled for every found notice, whether
            // its type is known or not. The format gives a four-digit year, then the month and day
            // without leading zeros, three spaces and a 24-hour time.
            TxtTime.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30037), Base.TimeStamp.StampToDateTime(notice.TimeStamp).ToString("yyyy/M/d   HH:mm:ss"));
            // Each case fills four texts the same way. It sets a title string, an account label
            // and the passport through PassportInfoMgr.TransForShow. It then formats a detail
            // template and places the result into string 30036.
            switch (type)
            {
                // Only this case uses label 30035 instead of 30038 and shows the phone icon.
                case SafetyNoticeType.NotifyType_Offline:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30015);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30035));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    // Param is the only argument of detail 30016; the result is then wrapped by
                    // 30036, the outer template every case uses.
                    string offline = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30016), notice.Param);
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), offline);
                    ImgPhoneIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_Bind:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30017);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    // Param goes in as argument {1} with an empty string as {0}; the unbind,
                    // rebind and web-unbind cases use the same pattern.
                    string bind = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018), "",notice.Param);
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), bind);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_UBind:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30019);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string unbind = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020), "", notice.Param);
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), unbind);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                // The lock and unlock cases, here and in the auto-unlock case below, share title
                // 30029 and pass only an empty string, so notice.Param is not shown.
                case SafetyNoticeType.NotifyType_lockGame:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string lockgame = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30031), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036),lockgame);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_lockLogin:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string lockLogin = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30032), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), lockLogin);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_UnlockGame:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string unlockgame = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30033), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), unlockgame);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_UnlockLogin:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string unlockLogin = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30034), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), unlockLogin);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                // Rebind reuses the bind case's title 30017 and detail 30018, so it reads the same
                // as a bind notice.
                case SafetyNoticeType.NotifyType_Replay:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30017);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string rebind = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018), "", notice.Param);
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), rebind);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                // The six cases from here to ChangeQuetion share title 30021. They differ only in
                // detail strings 30022 through 30027, none of which receives Param.
                case SafetyNoticeType.NotifyType_SetEmail:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string email = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30022), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), email);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_SetQuestion:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string question = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30023), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), question);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_ChangeSecurePhoneApplay:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string secquestion = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30024), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), secquestion);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_ChangeSecurePhone:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string changesecurephon = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30025), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), changesecurephon);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_ChangeEmail:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string changeemail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30026), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), changeemail);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_ChangeQuetion:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string changequestion = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30027), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), changequestion);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                // Password change has its own title 30039 and detail 30028.
                case SafetyNoticeType.NotifyType_ChangePassword:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30039);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string changepassword = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30028), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), changepassword);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                case SafetyNoticeType.NotifyType_AutoUnlockGame:
                    TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string autounlockgame = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30030), "");
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), autounlockgame);
                    ImgmyIco.gameObject.SetActive(true);
                    break;
                // Web unbind repeats the unbind case's title 30019 and detail 30020 with Param.
                case SafetyNoticeType.NotifyType_UnbindFromWeb:
            		TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30019);
                    TxtAccountTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                    TxtAccount.text = string.Format("{0}", PassportInfoMgr.TransForShow(notice.Passport));
                    string unbinded = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020), "", notice.Param);
                    TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), unbinded);
                    ImgmyIco.gameObject.SetActive(true);
            		break;
                // An unknown type leaves the title, account and message as they were, with both
                // icons hidden; only the time text was updated.
                default:
                    break;
            }

        }
        // Runs on every path except the early return, so the panel height matches the new text
        // before the first OnUpdate.
        layout.preferredHeight = TxtInfo.preferredHeight + 60;
    }
}
