/*
 * Runs the Info screen, which shows one of two web pages in two GuiInfoWebview objects, with tab
 * switching, reload and back and forward controls. Awake adds the shared top and bottom panels and
 * computes top and bottom insets in web view units so the pages fit between them. Init opens the
 * last chosen tab, or the Gw tab the first time. OnUpdate keeps the back button in step with the
 * current page and hides both web views while a common window or dialog is active. Leave hides
 * both views, and OnUpdate shows the current one again once nothing covers it.
 */
using AppLogic.MainScene.Common;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.Info
{
    class GuiInfoDlg : GUIBaseWindow
    {
        public RectTransform rtfWebViewUnder;
        public Transform tfUrlUnvalid;
        public Image imgGwLine;
        public Image imgLtLine;
        public Button btnPre;
        public Button btnNext;
        /// <summary>
        /// Hidden at start by Awake; it is never shown again here.
        /// </summary>
        public CtrlFakeProgress fakeProgress;

        private GuiMainTopPanel m_GuiMainTopPanel;
        private GuiMainBottomPanel m_GuiMainBottomPanel;

        public GuiInfoWebview webviewGw;
        public GuiInfoWebview webviewLt;

        /// <summary>
        /// Inset values in web view units, computed once in Awake and passed to both web views
        /// before any page loads.
        /// </summary>
        int m_NWebViewTop;
        int m_NWebViewBottom;

        /// <summary>
        /// Tab currently chosen. None until the first Init, so that first call always passes the
        /// SetShowType change check.
        /// </summary>
        enum EnumCurrentShowType
        {
            None,
            Gw,
            Lt,
        }
        public void Awake()
        {
            if (btnNext != null)
            {
                btnNext.gameObject.SetActive(false);
            }

            RectTransform rtBaseWindow = gameObject.GetComponent<RectTransform>();
            if (rtBaseWindow != null)
            {
                if (m_GuiMainTopPanel == null)
                {
                    // The top and bottom bars are parented to this window, and the bottom bar
                    // starts with the Info tab highlighted.
                    m_GuiMainTopPanel = GuiMainTopPanel.AddTop(rtBaseWindow);
                }
                if (m_GuiMainBottomPanel == null)
                {
                    m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(rtBaseWindow);
                    if (m_GuiMainBottomPanel != null)
                    {
                        m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.Info);
                    }
                }
            }
            if (rtfWebViewUnder != null && rtfWebViewUnder.parent != null)
            {
                RectTransform rtfParent = rtfWebViewUnder.parent as RectTransform;
                if (rtfParent != null)
                {
                    //计算配置中的停靠区
                    float parentTopHeight = Screen.height * (1f - rtfParent.anchorMax.y);
                    float parentShowHeaigt = Screen.height * (rtfParent.anchorMax.y - rtfParent.anchorMin.y);
                    float parentParentBottomHeight = parentShowHeaigt * (1f - rtfWebViewUnder.anchorMin.y);
                    m_NWebViewTop = (int)((parentParentBottomHeight + parentTopHeight) / UniWebViewHelper.PixelToPointScale);
                    LogModule.LogDebug("InfoDlg WebTop:{0}", m_NWebViewTop);
                }
            }

            if (m_GuiMainBottomPanel != null)
            {
                RectTransform rtfBottom = m_GuiMainBottomPanel.gameObject.transform as RectTransform;
                if (rtfBottom != null)
                {
                    // The bottom inset is the bottom panel's anchored height share of the screen
                    // plus 3. A panel spanning anchors 0 to 0.1 on a 1920 px screen gives 192 + 3
                    // = 195 at scale 1.
                    m_NWebViewBottom = (int)(Screen.height * (rtfBottom.anchorMax.y - rtfBottom.anchorMin.y) / UniWebViewHelper.PixelToPointScale);
                    m_NWebViewBottom += 3;
                }
            }

            // Insets must be set before the first LoadUrl, because GuiInfoWebview copies them into
            // the web view only when it is created.
            webviewGw.SetInset(m_NWebViewTop, 0, m_NWebViewBottom, 0);
            webviewLt.SetInset(m_NWebViewTop, 0, m_NWebViewBottom, 0);
        }
        /// <summary>
        /// Persists across Leave and Init, so returning to this screen reopens the last chosen tab.
        /// </summary>
        EnumCurrentShowType m_EnumCurrentShowType = EnumCurrentShowType.None;

        /// <summary>
        /// Whether this window believes a web view is on screen. It lets OnUpdate call Show or Hide
        /// only when the state flips, rather than every frame.
        /// </summary>
        bool m_BWebViewIsShow = false;

        protected override void OnUpdate()
        {
            base.OnUpdate();
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Gw:
                    if (btnPre != null)
                    {
                        btnPre.gameObject.SetActive(webviewGw.CanGoBack());
                    }
                    break;
                case EnumCurrentShowType.Lt:
                    if (btnPre != null)
                    {
                        btnPre.gameObject.SetActive(webviewLt.CanGoBack());
                    }
                    break;
                default:
                    if (btnPre != null)
                    {
                        btnPre.gameObject.SetActive(false);
                    }
                    break;
            }

            // A web view is suppressed when the current common app window is active, or when any
            // of the five listed common dialogs is active.
            GUIBaseWindow tBaseWindow = AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
            bool bSence = (tBaseWindow != null && tBaseWindow.gameObject.activeInHierarchy);
            bool bDlg = (GuiCommonDlg.Instance.dlgOk != null && GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy) ||
                        (GuiCommonDlg.Instance.dlgOkCancel != null && GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeInHierarchy) ||
                        (GuiCommonDlg.Instance.dlgWait != null && GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy) ||
                        (GuiCommonDlg.Instance.dlgIntegral != null && GuiCommonDlg.Instance.dlgIntegral.gameObject.activeInHierarchy) ||
                        (GuiCommonDlg.Instance.dlgInputOkCancel != null && GuiCommonDlg.Instance.dlgInputOkCancel.gameObject.activeInHierarchy);

            if (bSence || bDlg)
            {
                if (m_BWebViewIsShow)
                {
                    webviewGw.Hide();
                    webviewLt.Hide();
                    m_BWebViewIsShow = false;
                }
            }
            else
            {
                // Re-showing happens once, after the covering window or dialog closes. It restores
                // the current tab's view; with tab None, only the flag is set.
                if (!m_BWebViewIsShow)
                {
                    switch (m_EnumCurrentShowType)
                    {
                        case EnumCurrentShowType.Gw:
                            webviewGw.Show();
                            break;
                        case EnumCurrentShowType.Lt:
                            webviewLt.Show();
                            break;
                    }
                    m_BWebViewIsShow = true;
                }
            }
        }

        /// <summary>
        /// On return with the Lt tab chosen, BtnLtClick hits SetShowType's early return and changes
        /// nothing. The view reappears through OnUpdate, because Leave cleared m_BWebViewIsShow.
        /// </summary>
        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Lt:
                    BtnLtClick();
                    break;
                default:
                    BtnGwClick();
                    break;
            }
        }

        /// <summary>
        /// Clears the flag so that OnUpdate re-shows the current tab's view once this window
        /// updates again.
        /// </summary>
        public override void Leave()
        {
            webviewGw.Hide();
            webviewLt.Hide();
            m_BWebViewIsShow = false;
        }

        public void BtnGwClick()
        {
            // Clicking the tab that is already chosen does nothing. The tab type is switched
            // before the network and URL checks, so it stays switched even when those checks stop
            // the load.
            if (!SetShowType(EnumCurrentShowType.Gw))
            {
                return;
            }

            if (!CheckNetwork())
            {
                return;
            }

            // The URL comes from the common config key URL_MYGW; a missing or empty value leaves
            // the tab switched but loads nothing.
            string strGwUrl = Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYGW");
            if (string.IsNullOrEmpty(strGwUrl))
            {
                return;
            }
            // LoadUrl only acts on the first call for this view, so later clicks just re-show the
            // page already loaded.
            webviewGw.LoadUrl(strGwUrl);
            webviewGw.Show();
            webviewLt.Hide();
            m_BWebViewIsShow = true;
        }

        public void BtnLtClick()
        {
            if (!SetShowType(EnumCurrentShowType.Lt))
            {
                return;
            }

            if (!CheckNetwork())
            {
                return;
            }

            string strLtUrl = Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYLT");
            if (string.IsNullOrEmpty(strLtUrl))
            {
                return;
            }
            webviewLt.LoadUrl(strLtUrl);
            webviewLt.Show();
            webviewGw.Hide();
            m_BWebViewIsShow = true;
        }

        public void BtnFlash()
        {
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Gw:
                    webviewGw.Reload();
                    break;
                case EnumCurrentShowType.Lt:
                    webviewLt.Reload();
                    break;
                default:
                    break;
            }
        }

        public void BtnPreClick()
        {
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Gw:
                    webviewGw.GoBack();
                    break;
                case EnumCurrentShowType.Lt:
                    webviewLt.GoBack();
                    break;
                default:
                    break;
            }
        }

        public void BtnNextClick()
        {
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Gw:
                    webviewGw.GoForward();
                    break;
                case EnumCurrentShowType.Lt:
                    webviewLt.GoForward();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false when showType is already current. Otherwise it records the type, shows the
        /// underline image of the chosen tab only, and returns true.
        /// </summary>
        private bool SetShowType(EnumCurrentShowType showType)
        {
            if (m_EnumCurrentShowType == showType)
            {
                return false;
            }
            m_EnumCurrentShowType = showType;
            if (imgGwLine != null)
            {
                imgGwLine.gameObject.SetActive(showType == EnumCurrentShowType.Gw);
            }
            if (imgLtLine != null)
            {
                imgLtLine.gameObject.SetActive(showType == EnumCurrentShowType.Lt);
            }
            return true;
        }

        /// <summary>
        /// Hides the invalid-URL marker on every call. When the device reports no network, it shows
        /// the shared no-network dialog and returns false.
        /// </summary>
        private bool CheckNetwork()
        {
            if (tfUrlUnvalid != null)
            {
                tfUrlUnvalid.gameObject.SetActive(false);
            }
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                GuiCommonDlg.Instance.guiNotNetwork.Show();
                return false;
            }

            return true;
        }
    }
}
