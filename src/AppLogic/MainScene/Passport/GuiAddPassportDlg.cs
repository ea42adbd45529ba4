/*
 * Runs the dialog for adding a passport account. Init fills or locks the name field and starts a
 * login init. The work runs on background threads of the ElroRiaLogin singleton: init, passport
 * login and captcha fetch. OnUpdate polls their running flags each frame and calls the matching
 * finish handler on the main thread. A successful login is forwarded to CppGuiEventHandler; C++
 * messages with ids PassportLoginResult and PassportReqVericodeResult come back to OnPassportLogin
 * and OnReqVeriCode. Failures open OK/Cancel prompts that chain to the system network settings, a
 * retry or BtnReturnClick, while m_NStage and the captcha panel's visibility carry state between
 * steps.
 */
using Base;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Base.Elroria;
using MyGUI.CommonDlg;

namespace AppLogic.MainScene.Passport
{
    class GuiAddPassportDlg : GUIBaseWindow
    {
        void Awake()
        {
            // Both handlers stay registered until OnDestroy, whether or not the dialog is shown;
            // OnReqVeriCode returns early while the object is inactive, and OnPassportLogin has no
            // such check.
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate((int)CppInterface.CppMsgId.PassportLoginResult, new Network.HandleMsgDelegate<CppMsg.CppMsgStrInfo>(this.OnPassportLogin));
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate((int)CppInterface.CppMsgId.PassportReqVericodeResult, new Network.HandleMsgDelegate<CppMsg.CppMsgStrInfo>(this.OnReqVeriCode));
        }

        void OnDestroy()
        {
            // Mirrors the two registrations made in Awake, with the same ids and handler methods.
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate((int)CppInterface.CppMsgId.PassportLoginResult, new Network.HandleMsgDelegate<CppMsg.CppMsgStrInfo>(this.OnPassportLogin));
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate((int)CppInterface.CppMsgId.PassportReqVericodeResult, new Network.HandleMsgDelegate<CppMsg.CppMsgStrInfo>(this.OnReqVeriCode));
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Second half of BtnHidePasswordClick: the text saved there after the content type
            // change is written back here on the next update and the temporary copy is cleared.
            if (m_BChangingPwContentType)
            {
                m_BChangingPwContentType = false;
                edtPassWord.text = m_StrTempPasswordInfo;
                m_StrTempPasswordInfo = "";
            }

            // Each m_BDoing* flag is set when its thread is started and is cleared here once the
            // singleton reports that thread stopped, so each finish handler runs once per start,
            // on the main thread.
            if (m_BDoingLoginInit && !Singleton<ElroRiaLogin>.Instance.IsLoginInitThreadRunning)
            {
                m_BDoingLoginInit = false;
                OnInitLoginFinish();
            }
            
            if (m_BDoingPassportLogin99 && !Singleton<ElroRiaLogin>.Instance.IsPassportLoginThreadRunning)
            {
                m_BDoingPassportLogin99 = false;
                OnPassportLoginFinish99();
            }

            if (m_BDoingReflashCheckCode && !Singleton<ElroRiaLogin>.Instance.IsGetCheckCodeThreadRunning)
            {
                m_BDoingReflashCheckCode = false;
                OnReflashCheckCodeFinish();
            }
        }

        //显示本对话框时，如果有行数，就用来初始化用户名输入框
        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            //用户名
            if (edtPassportName != null)
            {
                // Null info or an empty list means a fresh add, so the name is editable and rebind
                // mode is off. Otherwise infos[0] is the account to rebind: the raw name goes to
                // m_SRebindPassport, the field only gets the TransForShow display form, and the
                // field is locked.
                if (initInfo == null || initInfo.infos.Count <= 0)
                {
                    edtPassportName.text = "";
                    m_SRebindPassport = "";
                    edtPassportName.interactable = true;
                }
                else
                {
                    m_SRebindPassport = initInfo.infos[0];
                    edtPassportName.text=PassportInfoMgr.TransForShow(initInfo.infos[0]);
                    edtPassportName.interactable = false;
                }
            }
          
            //密码
            if (edtPassWord != null)
            {
                edtPassWord.text = "";
            }

            // Stage 0 means Next has not been pressed yet; BtnNextClick sets 1, and
            // OnInitLoginFinish uses that to resume the login after a later successful init.
            m_NStage = 0;
            // Next is enabled only when InfoCheck reports nothing missing; the three Edt*Change
            // methods repeat this check.
            btnNext.interactable = (InfoCheck() == 0);

            //init login
            DoInitLogin();
        }

        /// <summary>
        /// Hides the captcha panel first, so InfoCheck stops asking for a code until
        /// ReflashCheckCodeImg finds new image bytes. Passing false opens no wait dialog; on the
        /// 20005 login path the one from DoLogin is still showing.
        /// </summary>
        void DoInitLogin(bool bShowWaitDlg = true)
        {
            this.ShowCheckCodePanel(false);
            
            if (bShowWaitDlg)
            {
                // OnInitLoginFail is the wait dialog's callback. OnInitLoginFinish also calls it
                // directly with Ok when the thread reports an exception.
                GuiCommonDlg.Instance.dlgWait.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10071),
                    "",
                    OnInitLoginFail);
            }
            Singleton<ElroRiaLogin>.Instance.StartInitLoginThread();
            this.m_BDoingLoginInit = true;
        }

        /// <summary>
        /// Closes the wait dialog and stores the init result, which BtnNextClick checks. On
        /// success, the captcha is refreshed and, if Next was already pressed (stage 1), the login
        /// runs again. On failure, an exception leads to the reachability prompts, and an empty
        /// result or "11010" shows a message and a captcha. Any other ResultMsg is shown word for
        /// word in an OK dialog.
        /// </summary>
        void OnInitLoginFinish()
        {
            GuiCommonDlg.Instance.dlgWait.Close(false);
            m_BInitLoginSuccess = Singleton<ElroRiaLogin>.Instance.LoginInitResult;
            if (!m_BInitLoginSuccess)
            {
                if (Singleton<ElroRiaLogin>.Instance.IsException)
                {
                    this.OnInitLoginFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                    return;
                }
                // Trim is called on ResultMsg, so this path requires it to be non-null;
                // whitespace-only text is handled like code 11010.
                if (Singleton<ElroRiaLogin>.Instance.ResultMsg.Trim()=="" ||
                    Singleton<ElroRiaLogin>.Instance.ResultMsg=="11010")
                {
                    //登录检查的时候ResultCode=11010，提示用户需要输入验证码
                    GuiCommonDlg.Instance.dlgOkCancel.Close();
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10091),
                        null);
                    this.ReflashCheckCodeImg();
                }
                else //接口返回错误时，直接显示信息
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<ElroRiaLogin>.Instance.ResultMsg, null);
                }
            }
            else
            {
                this.ReflashCheckCodeImg();
                if (this.m_NStage == 1)
                {
                    this.BtnNextClick();
                }
            }
        }

        /// <summary>
        /// Picks the prompt by device reachability: offline offers the system network settings,
        /// online offers a retry, and both offer leaving through the handlers below. The enumResult
        /// argument is not read.
        /// </summary>
        void OnInitLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10252),
                   OnInitLoginFailWhenNetworkClose,
                   "",
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10253),
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
            else
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10255),
                   OnInitLoginFailWhenNetworkOpen,
                   "",
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256),
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
        }

        /// <summary>
        /// Ok opens the system settings and then shows the same prompt as the online case, whose Ok
        /// leads to DoInitLogin; any other answer leaves through BtnReturnClick.
        /// </summary>
        void OnInitLoginFailWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10255),
                    OnInitLoginFailWhenNetworkOpen,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
            else
            {
                BtnReturnClick();
            }
        }

        /// <summary>
        /// Ok restarts init with a new wait dialog; any other answer leaves through BtnReturnClick.
        /// </summary>
        void OnInitLoginFailWhenNetworkOpen(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                DoInitLogin();
            }
            else
            {
                BtnReturnClick();
            }
        }

        //玩家帐号点“下一步”按钮
        public void BtnNextClick()
        {
            string strMsg;
            // Three checks come before a login. Init must have succeeded, otherwise a tip is shown
            // with an empty format argument. InfoCheck must return 0. The account must not already
            // be reported existing and valid by CheckIsPassportExistAndValid.
            if (!m_BInitLoginSuccess)
            {
                strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10064), "");

                GuiCommonDlg.Instance.dlgTip.ShowMsg(strMsg, 6);
                return;
            }

            uint id = this.InfoCheck();
            if (id != 0u)
            {
                // A non-zero InfoCheck result is itself the string id of the message shown.
                GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(id), null);
            }
            else
            {
                string strPassword = this.edtPassWord.text;
                if (CppInterface.CppInfoGetter.CheckIsPassportExistAndValid(this.CurrOperPassport()))
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10063), null);
                }
                else
                {
                    // Stage 1 is set before the login so that, if the login path forces a re-init
                    // (result 20005), OnInitLoginFinish calls this method again.
                    this.m_NStage = 1;
                    // The typed code is sent only while the captcha panel is visible; otherwise an
                    // empty code goes to the login thread.
                    if (rtfCheckCodePanel.gameObject.activeInHierarchy)
                    {
                        DoLogin(this.CurrOperPassport(), strPassword, this.edtCheckCode.text);
                    }
                    else
                    {
                        DoLogin(this.CurrOperPassport(), strPassword,"");
                    }
                }
            }
        }

        void DoLogin(string strPassportName,string strPassword,string strCheckCode)
        {
            // The flag is set before the thread starts; OnUpdate calls OnPassportLoginFinish99
            // once the thread stops, and OnElroriaLoginFail is the wait dialog's callback.
            this.m_BDoingPassportLogin99=true;
            GuiCommonDlg.Instance.dlgWait.ShowMsg(
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10072), 
                "",
                OnElroriaLoginFail);
            Singleton<ElroRiaLogin>.Instance.StartPassportLoginThread(
                    strPassportName,
                    strPassword,
                    strCheckCode);
        }

        /// <summary>
        /// On success, a wait dialog stays up and the account is forwarded to the C++ side as a
        /// Next click on this dialog. On failure: blank or 11010 shows a message with a captcha;
        /// 20005 reruns init without a new wait dialog; an exception goes to the reachability
        /// prompts; any other code is formatted into string 10065 and the captcha is refreshed.
        /// Example: with m_NStage 1, result 20005 leads to DoInitLogin(false), then
        /// OnInitLoginFinish, then BtnNextClick, then DoLogin again.
        /// </summary>
        void OnPassportLoginFinish99()
        {
            if(Singleton<ElroRiaLogin>.Instance.PassportLoginResult)
            {
                //检查账号
                GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10072), "",
                   OnElroriaCheckFail
                    );
                // The array carries the account name first and ResultMsg second.
                MySingleton<CppInterface.CppGuiEventHandler>.Instance.Handle(CppInterface.CrtlIdDef.AppMain_AddPassportDlg_NextBtn, CppInterface.EnumGuiEventType.ClickDown, new string[]
                {
                        CurrOperPassport(),
                        Singleton<ElroRiaLogin>.Instance.ResultMsg
                });
            }
            else //登录失败
            {
                if (Singleton<ElroRiaLogin>.Instance.ResultMsg.Trim() == ""||
                    Singleton<ElroRiaLogin>.Instance.ResultMsg=="11010")//11010只在login时验码时返回,表示验证码不正确
                {
                    //登录检查的时候ResultCode=11010，提示用户需要输入验证码
                    GuiCommonDlg.Instance.dlgWait.Close(false);
                    GuiCommonDlg.Instance.dlgOkCancel.Close();
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10091),
                        null);
                    this.ReflashCheckCodeImg();
                }
                else if (Singleton<ElroRiaLogin>.Instance.ResultMsg == "20005")
                {
                    //初始化失败，那就再进行初始化
                    this.DoInitLogin(false);
                }
                else
                {
                    // Closes the wait dialog for both the exception path and the message path
                    // below.
                    GuiCommonDlg.Instance.dlgWait.Close(false);
                    if (Singleton<ElroRiaLogin>.Instance.IsException)
                    {
                        this.OnElroriaLoginFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                        return;
                    }
                    string strMsgFmt = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10065);
                    string strMsg = string.Format(strMsgFmt, Singleton<ElroRiaLogin>.Instance.ResultMsg);
                    GuiCommonDlg.Instance.dlgOkCancel.Close();
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, null);
                    this.ReflashCheckCodeImg();
                }
            }
        }

        /// <summary>
        /// Same reachability split as OnInitLoginFail, but the online retry calls BtnNextClick, so
        /// all of its checks run again before the new login.
        /// </summary>
        void OnElroriaLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10257),
                    OnElroriaLoginFailWhenNetworkClose,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10253),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
            else
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10258),
                    OnElroriaLoginFailWhenNetworkOpen,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
        }

        void OnElroriaCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        { 
        }

        /// <summary>
        /// Ok opens the system settings and then shows the online retry prompt; any other answer
        /// takes no further action here.
        /// </summary>
        void OnElroriaLoginFailWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10258),
                    OnElroriaLoginFailWhenNetworkOpen,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
        }

        void OnElroriaLoginFailWhenNetworkOpen(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                //重新登录
                BtnNextClick();
            }
        }

        /// <summary>
        /// Handles the PassportLoginResult message, whose infos[0] is a status. "success" returns
        /// at once, with the wait dialog still open. "alreadybinding" offers a rebind through
        /// OnRebind. For any other status, a second element is needed before anything is shown: a
        /// non-empty infos[1] is put into string 10067 as is; otherwise infos[0] goes through
        /// TranslatePassportLoginErrorCode. With only one element, the dialogs are just closed.
        /// </summary>
        void OnPassportLogin(CppMsg.CppMsgStrInfo msg)
        {
            GuiCommonDlg.Instance.dlgOkCancel.Close();
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    return;
                }
                else if (msg.infos[0] == "alreadybinding")
                {
                    GuiCommonDlg.Instance.dlgWait.Close(false);
                    // Fallback text used when no second element is there to fill the format.
                    string strRebindMsg = "alreadybinding";
                    if (msg.infos.Count >= 2)
                    {
                        // The format gets the current account name and infos[1], in that order.
                        strRebindMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10070), this.CurrOperPassport(), msg.infos[1]);
                    }
                    GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strRebindMsg, new GuiCommonDlg.CommonDlgCallBack(this.OnRebind), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10077), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10075), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10076));
                    return;
                }
                GuiCommonDlg.Instance.dlgWait.Close(false);
                if (msg.infos.Count >= 2 )
                {
                    //这两个错误区分,display_error用在帮助提示信息中,err_code是跟限时策略有关的错误码.
                    if (msg.infos[1] != string.Empty)
                    {
                        string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10067), msg.infos[1]);
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, new GuiCommonDlg.CommonDlgCallBack(this.OnPassportLoginFail));
                    }
                    else
                    {                      
                        string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10067), 
                                    PassportErrorCodeTranslate.TranslatePassportLoginErrorCode(msg.infos[0]));
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, new GuiCommonDlg.CommonDlgCallBack(this.OnPassportLoginFail));
                    }
                }

            }
        }

        void OnPassportLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        /// <summary>
        /// These three change handlers recheck the form, so the Next state follows the name,
        /// password and code fields.
        /// </summary>
        public void EdtPassportNameChange()
        {
            btnNext.interactable = (InfoCheck() == 0);
        }

        public void EdtPasswordChange()
        {
            btnNext.interactable = (InfoCheck() == 0);
        }

        public void EdtCheckCodeChange()
        {
            btnNext.interactable = (InfoCheck() == 0);
        }

        /// <summary>
        /// Returns the string id for the first missing input, checking name, then password, then
        /// captcha, or 0 when all are present. The local strPassword holds the account name. The
        /// code is required only while the captcha panel is visible. Example: name "abc" and an
        /// empty password give 10062.
        /// </summary>
        uint InfoCheck()
        {
            string strPassword = CurrOperPassport();

            //如果是覆盖绑定操作，则账号名用被覆盖的账号名
            if (!string.IsNullOrEmpty(m_SRebindPassport))
            {
                strPassword = m_SRebindPassport;
            }

            // CurrOperPassport trims the typed name, so a name of only spaces counts as empty.
            if (strPassword == "")
            {
                //没有用户名时，返回无用户名消息ID
                return(10061);
            }
            string strPass = edtPassWord.text;
            if (strPass == "")
            {
                //为空，返回无密码信息ID
                return 10062;
            }

            //只有显示验证码对话框了，才检查验证码。
            if (rtfCheckCodePanel.gameObject.activeInHierarchy &&
                edtCheckCode.text=="")
            {
                return 10262;
            }

            return 0;
        }

        /// <summary>
        /// Acts only when all four references are set. It switches the field between the Standard
        /// and Password content types with the matching sprite. Then it moves the text into
        /// m_StrTempPasswordInfo and clears the field; OnUpdate puts the text back on its next run.
        /// </summary>
        public void BtnHidePasswordClick()
        {
            if (edtPassWord != null &&
                imgHidePassword != null &&
                m_ShowPasswordSprite != null &&
                m_HidePassportSprite != null)
            {
                if (edtPassWord.contentType == InputField.ContentType.Standard)
                {
                    edtPassWord.contentType = InputField.ContentType.Password;
                    imgHidePassword.sprite = m_HidePassportSprite;
                }
                else
                {
                    edtPassWord.contentType = InputField.ContentType.Standard;
                    imgHidePassword.sprite = m_ShowPasswordSprite;
                }

                m_BChangingPwContentType = true;
                m_StrTempPasswordInfo = edtPassWord.text;
                edtPassWord.text = "";
            }
        }

        /// <summary>
        /// Handles the PassportReqVericodeResult message. On "success", infos[1], if present, is
        /// the umid: it is shown in string 10066 and sent with the account in a new info to
        /// AddPassportVeriCodeDlg. Failures follow the same two-element rule as OnPassportLogin,
        /// with string 10095 and TranslateReqVeriCodeErrorCode; an empty list only closes the wait
        /// dialog.
        /// </summary>
        public void OnReqVeriCode(CppMsg.CppMsgStrInfo msg)
        {
            if (!base.gameObject.activeInHierarchy)
            {
                return;
            }
            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    //获取验证码的数据
                    string strUmid = "";
                    if (msg.infos.Count >= 2)
                    {
                        strUmid = msg.infos[1];
                    }
                    string text2 = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10066), strUmid);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(text2, null);
                    CppMsg.CppMsgStrInfo msgStrInfo = new CppMsg.CppMsgStrInfo();
                    msgStrInfo.infos.Add(CurrOperPassport());
                    msgStrInfo.infos.Add(strUmid);

                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportVeriCodeDlg, msgStrInfo, AppMainScene.EnumSubDlg.AddPassportDlg, false);
                }
                else
                {
                    if (msg.infos.Count >= 2)
                    {
                        //这两个错误区分,display_error用在帮助提示信息中,err_code是跟限时策略有关的错误码.
                        if (msg.infos[1] != string.Empty)
                        {
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10095), msg.infos[1]);
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, null);
                        }
                        else
                        {
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10095), 
                                PassportErrorCodeTranslate.TranslateReqVeriCodeErrorCode(msg.infos[0]));
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, null);
                        }

                    }
                    
                }
            }
        }

        /// <summary>
        /// Only on Ok: sends a "rebind" command with the current account to the C++ handler, then
        /// shows a wait dialog with no callback.
        /// </summary>
        void OnRebind(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                MySingleton<CppInterface.CppGuiEventHandler>.Instance.Handle(CppInterface.CrtlIdDef.AppMain_AddPassportDlg, CppInterface.EnumGuiEventType.Command, new string[]
                {
                    "rebind",
                    CurrOperPassport()
                });
                GuiCommonDlg.Instance.dlgWait.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10079),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),
                    null);
            }
        }

        //刷新验证码图片显示
        void ReflashCheckCodeImg()
        {
            // Non-null image bytes on the singleton mean a captcha is needed. The panel is shown
            // and the code field cleared, and Next is rechecked, which disables it until a code is
            // typed. Null bytes hide the panel, so InfoCheck no longer asks for a code.
            if (Singleton<ElroRiaLogin>.Instance.checkCodeImageBytes != null)
            {
                this.ShowCheckCodePanel(true);
                this.edtCheckCode.text = "";
                this.EdtCheckCodeChange();
                // The texture is created once, sized from the RawImage's sizeDelta, and reused;
                // LoadImage decodes the bytes into it and may resize it to the image.
                if (m_Tex2DCheckImg == null)
                {
                    RectTransform rtfCheckImg = riCheckImg.gameObject.GetComponent<RectTransform>();
                    m_Tex2DCheckImg = new Texture2D((int)rtfCheckImg.sizeDelta.x, (int)rtfCheckImg.sizeDelta.y);
                    riCheckImg.texture = m_Tex2DCheckImg;
                }
                m_Tex2DCheckImg.LoadImage(Singleton<ElroRiaLogin>.Instance.checkCodeImageBytes);
            }
            else
            {
                ShowCheckCodePanel(false);
            }
        }

        public void BtnReflashCheckCode()
        {
            // The fetch thread is started before the flag is set; OnUpdate then calls
            // OnReflashCheckCodeFinish once the thread stops.
            GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10267),"",OnReflashCheckCodeFail);
            Singleton<ElroRiaLogin>.Instance.StartGetCheckCodeThread();
            this.m_BDoingReflashCheckCode = true;
        }

        /// <summary>
        /// Success reloads the image. A 20005 or blank result reruns init without a wait dialog. An
        /// exception goes to the reachability prompts. Any other ResultMsg is shown with an option
        /// whose Ok requests a new captcha.
        /// </summary>
        void OnReflashCheckCodeFinish()
        {
            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (Singleton<ElroRiaLogin>.Instance.GetCheckCodeResult)
            {
                ReflashCheckCodeImg();
            }
            else
            {
                if (Singleton<ElroRiaLogin>.Instance.ResultMsg == "20005" ||
                    Singleton<ElroRiaLogin>.Instance.ResultMsg.Trim() == "")
                {
                    //初始化失败，那就再进行初始化
                    this.DoInitLogin(false);
                    return;
                }

                GuiCommonDlg.Instance.dlgWait.Close(false);
                 if (Singleton<ElroRiaLogin>.Instance.IsException)
                {
                    this.OnReflashCheckCodeFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                    return;
                }
                
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<ElroRiaLogin>.Instance.ResultMsg,
                    OnReflashCheckCodeFailWhenNetworkOpen,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10264),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10265));
            }
        }

        /// <summary>
        /// Same reachability split as the other two failure handlers, ending in BtnReflashCheckCode
        /// when the user confirms.
        /// </summary>
        void OnReflashCheckCodeFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10266),
                    OnReflashCheckCodeFailWhenNetworkClose,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10253),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254));
            }
            else
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263),
                    OnReflashCheckCodeFailWhenNetworkOpen,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10264),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10265));
            }
        }

        /// <summary>
        /// Ok opens the system settings and then shows the online retry prompt; any other answer
        /// takes no further action.
        /// </summary>
        void OnReflashCheckCodeFailWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263),
                    OnReflashCheckCodeFailWhenNetworkOpen,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10264),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10265));
            }
        }

        void OnReflashCheckCodeFailWhenNetworkOpen(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                //重新请求验证码
                BtnReflashCheckCode();
            }
        }

        /// <summary>
        /// The captcha layout shows the panel, its background and the alternate Next button, and
        /// hides the plain Next button; false reverses all four.
        /// </summary>
        void ShowCheckCodePanel(bool bShow)
        {
            rtfBtnNextShowCheckCode.gameObject.SetActive(bShow);
            rtfImgBgShowCheckCode.gameObject.SetActive(bShow);
            rtfCheckCodePanel.gameObject.SetActive(bShow);
            rtfBtnNext.gameObject.SetActive(!bShow);
        }

        public void OnBtnForgetPassword()
        {
            //忘记密码
            ND.ShowInstructionDlg(6);

        }

        /// <summary>
        /// Returns the rebind target when one is set, else the trimmed typed name, so login, the
        /// existence check and messages all use the locked name in rebind mode.
        /// </summary>
        private string CurrOperPassport()
        {
            if (!string.IsNullOrEmpty(m_SRebindPassport))
            {
                return m_SRebindPassport;
            }
            else
            {
                return this.edtPassportName.text.Trim();
            }
        }
        
        /// <summary>
        /// Empty means a fresh add; Init sets it from infos[0] to switch on rebind mode.
        /// </summary>
        private string m_SRebindPassport = "";

        //designer设置的
        public Sprite m_ShowPasswordSprite;
        public Sprite m_HidePassportSprite;

        public InputField edtPassportName;
        public InputField edtPassWord;
        public Image imgHidePassword;
        public Button btnNext;
        public RawImage riCheckImg;
        public InputField edtCheckCode;
        public RectTransform rtfBtnNextShowCheckCode;
        public RectTransform rtfImgBgShowCheckCode;
        public RectTransform rtfCheckCodePanel;
        public RectTransform rtfBtnNext;
        public RectTransform rtfImgBg;

        /// <summary>
        /// Created on first use in ReflashCheckCodeImg and reused for later captcha images.
        /// </summary>
        Texture2D m_Tex2DCheckImg;
        /// <summary>
        /// Copied from LoginInitResult in OnInitLoginFinish; BtnNextClick refuses to log in while
        /// it is false.
        /// </summary>
        bool m_BInitLoginSuccess = false;
        bool m_BChangingPwContentType = false;
        string m_StrTempPasswordInfo = "";
        /// <summary>
        /// The three m_BDoing* flags are poll flags read by OnUpdate, one for each background
        /// thread.
        /// </summary>
        bool m_BDoingLoginInit = false;
        bool m_BDoingPassportLogin99 = false;
        bool m_BDoingReflashCheckCode = false;
        int m_NStage = 0;
    }
}
