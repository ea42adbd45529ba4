/*
 * Settings window: fills its labels from the string config, shows the masked account, the point
 * balance and whether a newer app version exists, and routes its buttons to other dialogs, logout,
 * update, help and a signed review page. The balance stays current through an IntegralChange
 * listener added in Awake and removed in OnDestroy, and is also re-read on Init and OnShow. The
 * version line is re-checked on Init, on Flush and when the about panel closes.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using MyGUI.CommonDlg;
using AppLogic;
using Base;
using AppLogic.MainScene.Passport;
using CppInterface;


public class AppSettingsDlg : GUIBaseWindow {

    public Text lblAccount;
    public Text lblActions;
    public Text lblSendReview;
    public Text lblHelp;
    public Text lblAbout;

    public Text accountText;

    public Text lblIntegral;
    public Text integralText;

    public GameObject aboutSubPanel;
    public Text aboutText;
    public Text appNameText;
    public Text appVerText;
    public Text appCorpText;
    public Text appCorpText2;
    public Text txtNewVersion;
    public GameObject ImageUpdate;

    void Awake() {
        // Labels keep their prefab text when the content or its string config is missing; the
        // update image starts hidden.
        if(Singleton<GameContents>.Instance != null && Singleton<GameContents>.Instance.strDefConfig != null) {
            lblAccount.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20016);
            lblActions.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20018);        
            lblSendReview.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20019);
            lblHelp.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20020);        
            lblAbout.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20021);        

            lblIntegral.text = ND.GET_STR(20039);

            aboutText.text = lblAbout.text;
            appNameText.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20022);
            appVerText.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20023) + ResManager.Instance.GetBinVersion();
            appCorpText.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20024);        
            appCorpText2.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20025);
            txtNewVersion.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30176);
            ImageUpdate.SetActive(false);
        }

        // Added even when the labels were not filled; OnDestroy removes it.
        MessageHelper.AddListener(MessageName.IntegralChange, IntegralChangeHandler);
    }

    public void OnDestroy() {
        MessageHelper.RemoveListener(MessageName.IntegralChange, IntegralChangeHandler);
    }

    void IntegralChangeHandler() {
        // Skipped when the text or the point data is missing.
        if(integralText != null && Singleton<AppManager>.Get().integralData != null) {
            integralText.text = Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString();
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn) {
        base.Init(initInfo, bIsReturn);
        if(initInfo != null) {
            // Expects the account in infos[0], as GuiMainTopPanel.BtnShowSettingsDlg supplies it,
            // at least 9 characters long: characters 3 to 8 are masked, so "abcdefghijk" shows as
            // "abc******jk".
            string szAccount = initInfo.infos[0];
            string szAccountEx = szAccount.Substring(0, 3) + "******" + szAccount.Substring(9, szAccount.Length - 9);
            accountText.text = szAccountEx;
        }

        FlushVersion();

        IntegralChangeHandler();
    }

    public override void Flush() {
        FlushVersion();
    }

    void FlushVersion() {
        // When an update is available, the label shows the remote version formatted into string
        // 30177 and the update image appears; otherwise the default text returns and the image
        // hides.
        if(PackageManager.Instance.IsAppVersionNeedUpdate(false)) {            
            txtNewVersion.text = string.Format(ND.GET_STR(30177), PackageManager.Instance.m_BinVersionNumberRemote);
            ImageUpdate.SetActive(true);
        }
        else {
            txtNewVersion.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30176);
            ImageUpdate.SetActive(false);
        }
    }

    protected override void OnShow(bool show) {
        base.OnShow(show);

        IntegralChangeHandler();
    }

    // 显示本机器人 介绍关于自身软件的子界面
    public void ShowAboutSubDlg() {
        aboutSubPanel.SetActive(true);
    }

    // 隐藏本机器人 介绍关于自身软件的子界面
    public void HideAboutSubDlg() {
        aboutSubPanel.SetActive(false);
        FlushVersion();
    }

    // 积分: 点余额显示我的积分, 积分商城按钮显示商城(按钮所存序号); 关闭设置, 返回设置盖住的界面
    public void ShowScoreDlg(int subDlg) {
        // Hides this window before opening the chosen dialog; the int is cast to EnumSubDlg, and
        // the return target is the dialog reported as shown at that moment.
        gameObject.SetActive(false);
        AppLogic.AppMainScene.ShowDlg((AppLogic.AppMainScene.EnumSubDlg)subDlg, null, AppLogic.AppMainScene.CurrShowDlg);
    }

    // 账号退出
    public void BtnLogoutClick() {
        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10050),
                                                                  LogoutSelectResult,
                                                                  "",
                                                                  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10051),
                                                                  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10052));
    }

    // 确认退出账号
    void LogoutSelectResult( MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult ){
        // Only OK logs out: the logout button event goes to CppGuiEventHandler and this window
        // hides.
        if( enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok ){
            CppInterface.CppGuiEventHandler.Instance.Handle( CppInterface.CrtlIdDef.AppMain_LogoutBtn, EnumGuiEventType.ClickDown);
            gameObject.SetActive(false);
        }
    }

    public void BtnSendReviewClic() {
        string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();
        // Stays empty when no passport is current.
        string appName = "";
        if(Singleton<PassportInfoMgr>.Instance.GetCurrPassport() != null) {
            appName = Singleton<PassportInfoMgr>.Instance.GetCurrPassport().passportName;
        }
        string timeStamp = Base.TimeStamp.GetNowTimeStamp();
        string random = "YOUR_REVIEW_SIGN_SALT";
        // The signature is the MD5 of account, passport name, timestamp and a fixed salt joined in
        // that order, encoded as UTF-8.
        string md5 = Base.Elroria.PDesc.Std_Encrypt_MD5( account + appName + timeStamp + random, "UTF-8");

        string url = Singleton<GameContents>.Instance.commonConfig.GetStrValue("ReviewURL");
        // ReviewURL is a format string: {0} account, {1} passport name, {2} signature, {3}
        // timestamp, {4} device model, {5} operating system; spaces in the result are then encoded
        // as %20.
        url = string.Format(url, account, appName, md5, timeStamp, SystemInfo.deviceModel, SystemInfo.operatingSystem);
        url = url.Replace(" ", "%20");
        LogModule.LogDebug("Url:{0}", url);
        ND.ShowWeb(url, ND.GET_STR(10304), AppLogic.AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
    }

    // 注意，下面两个方法都不能随便删 AppSettingsDlg.prefab引用了它们。
    public void BtnUpdate() {
        PackageManager.Instance.CheckVersion();
    }

    public void ShowInstructionsDlg() {
        CppMsgStrInfo info = new CppMsgStrInfo();
        info.infos.Add(0.ToString());
        AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.InstructionsDlg,
                                               info, 
                                               AppLogic.AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
    }

    public void BtnHelpClikc() {
        string url = Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_HELP");
        // Opens the URL_HELP page with settings as the dialog to return to.
        ND.ShowWeb(url, ND.GET_STR(10165), AppLogic.AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
    }
}
