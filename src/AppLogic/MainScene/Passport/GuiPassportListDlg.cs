/*
 * Shows the bound passports as a pooled scroll list, followed by an add item, with an operation
 * menu for the passport that was long-pressed. The rows are cloned once from templates on the
 * first refresh and sized by MaxBindPassportCount; later refreshes only toggle and fill them,
 * whether triggered by Init or by PassportInfoHadReflash. Rows open the menu through the static
 * ShowOperMenu, which records the passport. The menu buttons use that passport to send switch or
 * unbind commands, or to open the rebind dialog. OnUpdate closes the menu on a release outside it,
 * and a successful unbind verification code request moves on to PassportUnBindDlg.
 */
using UnityEngine;
using UnityEngine.UI;
using MyGUI.CommonDlg;
using CppMsg;
using CppInterface;
using AppLogic.MainScene.Passport;

// 账号管理主界面
namespace AppLogic.MainScene.Passport
{
    class GuiPassportListDlg : GUIBaseWindow
    {
        public Transform tfScrollContent;
        public RectTransform panelOperMenu;
        public RectTransform panelOperMenuParent;
        public Text txtBtnSwitch;
        public Button btnSwitch;
        public Button btnRebind;
        /// <summary>
        /// Null until the first visible refresh. Indexes 0 to max-1 hold the passport rows, and the
        /// last slot holds the add item.
        /// </summary>
        private RectTransform[] ftScrollItemList = null;
        /// <summary>
        /// The passport the menu was last opened for. Every menu button acts on it.
        /// </summary>
        private CppMsgPassportInfo m_StrCurrOperPassportInfo;
        /// <summary>
        /// Set when the menu opens so that OnUpdate skips exactly one frame.
        /// </summary>
        private bool m_BShowByClickItem = false;
        /// <summary>
        /// Name of the newly bound passport, taken from Init and passed to each row so it can be
        /// highlighted. Leave clears it.
        /// </summary>
        private string m_StrNewBindPassprot = "";


        protected override void OnUpdate()
        {
            base.OnUpdate();

            // 如果操作菜单的打开流程中有菜单的点击控制, 则先忽略这次控制
            // 避免菜单尚未打开就直接关闭的
            if (m_BShowByClickItem)
            {
                m_BShowByClickItem = false;
                return;
            }

            // A mouse release, or the end of the first touch while the menu is active, counts as a
            // click. If the click is outside panelOperMenu, the menu closes and the row selection
            // is cleared.
            if (Input.GetMouseButtonUp(0) ||
                (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended &&
                panelOperMenu.gameObject.activeInHierarchy))
            {
                bool bHit = RectTransformUtility.RectangleContainsScreenPoint(panelOperMenu, Input.mousePosition);
                if (bHit == false)
                {
                    this.CloseMenuInner();
                }
            }
        }


        void Awake()
        {
            // PassportInfoHadReflash redraws the list, and the two results of the unbind flow are
            // handled below. Each registration is undone in OnDestroy.
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>( (int)CppMsgId.PassportUnbindResult, OnUnBindPassport);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>( (int)CppMsgId.PassportUnBindReqVericodeResult, OnReqUnBindVeriCode);
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnbindResult, OnUnBindPassport);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindReqVericodeResult, OnReqUnBindVeriCode);
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // 初始化时关闭操作菜单
            CloseMenuInner();
            // Draws the cached data immediately and then asks the manager to refresh it. The list
            // redraws when PassportInfoHadReflash is broadcast.
            ReflashPassportInfo();

            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo(false);


            m_StrNewBindPassprot = "";
            // Only a two-entry argument of the form ["newbindpassport", name], as sent by
            // GuiAddPassportVericodeDlg after a successful check, sets the highlight.
            if (initInfo != null && initInfo.infos.Count >= 2 && initInfo.infos[0] == "newbindpassport")
            {
                m_StrNewBindPassprot = initInfo.infos[1];
            }
        }

        public override void Leave()
        {
            m_StrNewBindPassprot = "";
        }

        private void ReflashPassportInfo()
        {
            // Refresh messages that arrive while the dialog is hidden are dropped. Init redraws
            // the list when the dialog is shown again.
            if (this.gameObject.activeInHierarchy == false)
            {
                return;
            }

            if (tfScrollContent != null && this.gameObject.activeInHierarchy)
            {
                // The configured maximum fixes the pool size the first time this runs. Later calls
                // reuse the same array, which has that first size.
                int nBindPassportMax = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
                CloseMenuInner();
                if (ftScrollItemList == null)
                {
                    // 初始化ScrollView item
                    // 之所以取最大的绑定账号数量为循环数量，是因为
                    // 1. 可绑账号跟显示项数量是对应的
                    // 2. 需要加入一个添加账号的item
                    ftScrollItemList = new RectTransform[nBindPassportMax + 1];

                    // 初始化归属于账号ScrollView的item
                    GuiPassportListItem item = tfScrollContent.gameObject.GetComponentInChildren<GuiPassportListItem>();
                    for (int i = 0; i < nBindPassportMax; i++)
                    {
                        // The clones are parented after the template, and the add clone is
                        // parented last, so it stays at the end of the content's child order. The
                        // templates are then deactivated.
                        GameObject itemClone = Instantiate(item.gameObject);
                        ftScrollItemList[i] = itemClone.GetComponent<RectTransform>();
                        ftScrollItemList[i].SetParent(tfScrollContent);
                        ftScrollItemList[i].localScale = Vector3.one;
                    }
                    item.gameObject.SetActive(false);

                    // 初始化添加账号的item
                    GuiPassportAddItem itemAdd = tfScrollContent.gameObject.GetComponentInChildren<GuiPassportAddItem>();
                    GameObject itemAddClone = Instantiate(itemAdd.gameObject);
                    ftScrollItemList[nBindPassportMax] = itemAddClone.GetComponent<RectTransform>();
                    ftScrollItemList[nBindPassportMax].SetParent(tfScrollContent);
                    ftScrollItemList[nBindPassportMax].localScale = Vector3.one;
                    ftScrollItemList[nBindPassportMax].gameObject.SetActive(true);
                    itemAdd.gameObject.SetActive(false);
                }


                // Every passport row is hidden and then only the first min(bound count, max) rows
                // are shown and filled. Example: with max 5 and 3 bound passports, rows 0 to 2 are
                // shown, rows 3 and 4 are hidden, and the add item at index 5 stays visible.
                for (int i = 0; i < nBindPassportMax; i++)
                {
                    ftScrollItemList[i].gameObject.SetActive(false);
                }


                for (int i = 0; i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() && i < nBindPassportMax; i++)
                {
                    ftScrollItemList[i].gameObject.SetActive(true);
                    GuiPassportListItem passportItem = ftScrollItemList[i].gameObject.GetComponent<GuiPassportListItem>();
                    if (passportItem != null)
                    {
                        passportItem.SetPassPortInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(i), m_StrNewBindPassprot);
                    }
                }
            }
        }

        public void MenuBtnSwitchClick()
        {
            // 向服务器发送更改当前用户消息
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_PassportListDlg, EnumGuiEventType.Command, "ChangeDefaultPassport", m_StrCurrOperPassportInfo.passportName);
            GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_SET_CURR_REMOTE), Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.COMMON_TIP_PLEASE_WAIT), null, 20.0f, 1.0f);
        }

        public void MenuBtnUnBindClick()
        {
            // Unbinding requires confirmation first. OnConfirmUnBind acts only when the result is
            // Ok.
            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_DELETE_TIP),
                OnConfirmUnBind,
                "",
                Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.COMMON_YES),
                Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.COMMON_NO));
        }

        public void MenuBtnRebindClicK()
        {
            CppMsgStrInfo initInfo = new CppMsgStrInfo();
            // Opens the add-passport dialog with this passport's name as infos[0], returning to
            // this list afterwards.
            initInfo.infos.Add(m_StrCurrOperPassportInfo.passportName);
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, initInfo, AppMainScene.EnumSubDlg.PassportListDlg, false);
        }

        void OnConfirmUnBind(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                // The wait dialog is opened before the UnBind command is sent for the menu's
                // passport.
                GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_DELETING), Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.COMMON_TIP_PLEASE_WAIT), null, 20.0f, 1.0f);
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_PassportListDlg, EnumGuiEventType.Command, "UnBind", m_StrCurrOperPassportInfo.passportName);
            }
        }

        public void MenuBtnCloseClick()
        {
            CloseMenuInner();
        }


        public static void ShowOperMenu(CppMsgPassportInfo passportInfo)
        {
            // Locates the live dialog by searching the scene, because rows hold no reference to
            // it. If none is found, the call does nothing.
            GuiPassportListDlg thisDlg = MonoBehaviour.FindObjectOfType(typeof(GuiPassportListDlg)) as GuiPassportListDlg;
            if (thisDlg != null)
            {
                 thisDlg.ShowOperMenuInner(passportInfo);
            }
        }

        private void ShowOperMenuInner(CppMsgPassportInfo passportInfo)
        {
            if (panelOperMenuParent != null && txtBtnSwitch != null && btnSwitch != null && btnRebind != null)
            {
                // A NORMAL passport offers Switch only when it is not already current and hides
                // Rebind. An UNVALID passport shows only Rebind. Any other state leaves both
                // buttons as they were last set.
                if (passportInfo.state == CppMsgPassportInfo.PassportState.NORMAL)
                {
                    this.btnSwitch.gameObject.SetActive(passportInfo.bIsCurrPassport == false);
                    this.btnRebind.gameObject.SetActive(false);
                }
                else if (passportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
                {
                    this.btnSwitch.gameObject.SetActive(false);
                    this.btnRebind.gameObject.SetActive(true);
                }

                m_StrCurrOperPassportInfo = passportInfo;
                panelOperMenuParent.gameObject.SetActive(true);

                // The long press that opened the menu ends with a release, and OnUpdate would
                // otherwise take that release as an outside click and close the menu straight
                // away.
                m_BShowByClickItem = true;
            }

            // Highlights the row whose name matches. The add item has no GuiPassportListItem, so
            // it is skipped.
            for (int i = 0; i < ftScrollItemList.Length; i++)
            {
                GuiPassportListItem passportItem = ftScrollItemList[i].gameObject.GetComponent<GuiPassportListItem>();
                if (passportItem != null)
                {
                    passportItem.SetSelect(passportInfo.passportName);
                }
            }
        }

        private void CloseMenuInner()
        {
            if (panelOperMenuParent != null)
            {
                panelOperMenuParent.gameObject.SetActive(false);
            }

            if (ftScrollItemList != null)
            {
                for (int i = 0; i < ftScrollItemList.Length; i++)
                {
                    GuiPassportListItem passportItem = ftScrollItemList[i].gameObject.GetComponent<GuiPassportListItem>();
                    if (passportItem != null)
                    {
                        // An empty name matches no row unless a passport's name is empty, so this
                        // clears every selection.
                        passportItem.SetSelect("");
                    }
                }
            }
        }

        private void OnUnBindPassport(CppMsgStrInfo msg)
        {
            if (msg.infos.Count >= 1)
            {
                // On success only the menu is closed here. On failure the wait dialog is closed
                // and the translated error is shown.
                if (msg.infos[0] == "success")
                {
                    CloseMenuInner();
                }
                else
                {
                    GuiCommonDlg.Instance.dlgWait.Close(false);
                    string strMsgDesc = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_DELETE_FAIL_TIP), PassportErrorCodeTranslate.TranslateUnbindPassportError(msg.infos[0]));
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgDesc);
                }
            }
        }


        public void OnReqUnBindVeriCode(CppMsgStrInfo msg)
        {
            // 如果gameobject已经被隐藏, 则不响应这个消息事件
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            GuiCommonDlg.Instance.dlgWait.Close(false);

            if (msg.infos.Count >= 1)
            {
                // A success reply may carry the phone number in infos[1]. It is shown in the tip
                // and passed on with the passport name as [name, phone] to PassportUnBindDlg,
                // which returns to this list.
                if (msg.infos[0] == "success")
                {
                    string strPhoneNum = "";
                    if (msg.infos.Count >= 2)
                    {
                        strPhoneNum = msg.infos[1];
                    }
                    string strMsgSucc = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_SEND_VERICODE_SUCC), strPhoneNum);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgSucc, null);

                    // 跳转到unbind界面
                    CppMsgStrInfo initInfo = new CppMsgStrInfo();
                    initInfo.infos.Add(m_StrCurrOperPassportInfo.passportName);
                    initInfo.infos.Add(strPhoneNum);
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportUnBindDlg, initInfo, AppMainScene.EnumSubDlg.PassportListDlg, false);
                }
                else if (msg.infos.Count >= 2)
                {
                    // A non-empty server message in infos[1] is shown as it is. Otherwise the
                    // error code in infos[0] is translated.
                    if (msg.infos[1] != string.Empty)
                    {
                        string strMsgFail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_DELETE_FAIL), msg.infos[1]);
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgFail, null);
                    }
                    else
                    {
                        string strMsgFail = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)text.PASSPORT_DELETE_FAIL), PassportErrorCodeTranslate.TranslateReqUnbindVericodeErrorCode(msg.infos[0]));
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsgFail, null);
                    }
                }
            }
        }


        public void MenuBgClick()
        {
            CloseMenuInner();
        }

    }
}
