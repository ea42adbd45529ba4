/*
 * Shows a web page in a UniWebView inside a GUI window, taking the URL and title from the init
 * strings. Init creates and wires the web view once, checks connectivity, starts a fake progress
 * bar and loads the page; OnLoadComplete ends the progress. Each frame OnUpdate hides the view
 * while a common dialog is open and shows it again afterwards, tracked through the shown and
 * loaded flags. Back navigation walks the page history before leaving the window, and Leave tears
 * the view down.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using MyGUI.CommonDlg;
using AppLogic;

namespace AppLogic
{
    class GuiWebView : GUIBaseWindow
    {
        public RectTransform rtfContent;
        public Text         txtTitle;
        public MyGUI.GUICtrl.CtrlFakeProgress fakeProgress;
        public Transform    tfUrlUnvalid;
        public Button       btnClose;

        /// <summary>
        /// Top inset in points, so the web view starts below the window's title area; computed only
        /// when this code adds the component.
        /// </summary>
        private int m_nWebviewTop;
        private UniWebView m_WebView;
        /// <summary>
        /// Mirrors whether Show or Hide was last called, so OnUpdate issues each call only on a
        /// change.
        /// </summary>
        private bool m_BWebViewIsShow = false;
        /// <summary>
        /// True only after Load ran in Init; OnUpdate never re-shows a view that has no page
        /// loaded.
        /// </summary>
        private bool m_bWebViewLoaded = false;

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // 用户注释：目前这个按钮不需要了
            if (btnClose != null)
            {
                btnClose.gameObject.SetActive(false);
            }

            // 此部分流程更换标题
            if (txtTitle != null)
            {
                // infos[0] holds the URL and infos[1] the optional title; fewer than two entries
                // clear the title.
                if (initInfo != null && initInfo.infos.Count > 1)
                {
                    txtTitle.text = initInfo.infos[1];
                }
                else
                {
                    txtTitle.text = "";
                }
            }

            if (m_WebView == null)
	        {
                // A UniWebView already on the object is reused as is; callbacks and insets are
                // wired only when this code adds one.
                m_WebView = GetComponent<UniWebView>();
                if (m_WebView == null)
                {
					try
					{
						// Converts the screen height above the content's top anchor from pixels to
						// points, e.g. height 1920, anchorMax.y 0.9 and scale 2 give 192 / 2 = 96,
						// plus 2 gives 98.
						m_nWebviewTop = (int)((Screen.height * (1 - rtfContent.anchorMax.y)) / UniWebViewHelper.PixelToPointScale);
						m_nWebviewTop += 2;
						m_WebView = gameObject.AddComponent<UniWebView>();
						m_WebView.OnReceivedMessage = OnReceivedMessage;
						m_WebView.OnLoadComplete = OnLoadComplete;
						m_WebView.OnWebViewShouldClose = OnWebViewShouldClose;
						m_WebView.OnEvalJavaScriptFinished = OnEvalJavaScriptFinished;
						m_WebView.InsetsForScreenOreitation = InsetsForScreenOreitation;
						m_WebView.SetShowSpinnerWhenLoading(false);
						m_WebView.insets = new UniWebViewEdgeInsets(m_nWebviewTop, 0, 0, 0);
					}
					catch (Exception ex)
					{
						LogModule.Error("Create Web Exception:{0} stack:{1}", ex.Message, ex.StackTrace);
					}
                }
	        }

            // Cleared before the early returns, so a window opened without a URL or network keeps
            // the view hidden in OnUpdate.
            m_bWebViewLoaded = false;

            if (initInfo == null || initInfo.infos.Count == 0 || m_WebView == null)
            {
                return;
            }            

            if(CheckNetwork() == false)
            {
                return;
            }

            try
            {
                m_WebView.url = initInfo.infos[0];
                m_WebView.Load();
                m_bWebViewLoaded = true;
                m_WebView.Show( false, UniWebViewTransitionEdge.None, 0.4f, null);
                m_BWebViewIsShow = true;
            }
            catch (Exception ex)
            {
                LogModule.Error("Load URL Exception:{0} stack:{1}", ex.Message, ex.StackTrace);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // 控制切页面时候网页界面的隐藏
            bool bDlgIsShow = false;
            // Any active common dialog hides the web view; the input dialog is checked only when
            // the four before it are inactive.
            if (GuiCommonDlg.Instance.dlgOk != null && GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy)
            {
                bDlgIsShow = true;
            }
            else if (GuiCommonDlg.Instance.dlgOkCancel != null && GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeInHierarchy)
            {
                bDlgIsShow = true;
            }
            else if (GuiCommonDlg.Instance.dlgWait != null && GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy)
            {
                bDlgIsShow = true;
            }
            else if (GuiCommonDlg.Instance.dlgIntegral != null && GuiCommonDlg.Instance.dlgIntegral.gameObject.activeInHierarchy)
            {
                bDlgIsShow = true;
            }
            else if (GuiCommonDlg.Instance.dlgInputOkCancel != null)
            {
                bDlgIsShow = GuiCommonDlg.Instance.dlgInputOkCancel.gameObject.activeInHierarchy;
            }

            if (bDlgIsShow)
            {
                if (m_BWebViewIsShow && m_WebView != null)
                {
                    m_WebView.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
                    m_BWebViewIsShow = false;
                }
            }
            else
            {
                // Re-shows only a view that was loaded in Init and is currently hidden.
                if (!m_BWebViewIsShow && m_WebView != null && m_bWebViewLoaded)
                {
                    m_WebView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
                    m_BWebViewIsShow = true;
                }
            }
            return;
        }


        public override void Leave()
        {
            if (m_WebView != null)
            {
                m_WebView.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
                // Destroy takes effect at the end of the frame, so the callbacks can still be
                // cleared on the reference afterwards.
                GameObject.Destroy(m_WebView);
                m_WebView.OnReceivedMessage = null;
                m_WebView.OnLoadComplete = null;
                m_WebView.OnWebViewShouldClose = null;
                m_WebView.OnEvalJavaScriptFinished = null;
                m_WebView.InsetsForScreenOreitation = null;
                m_WebView = null;
            }
        }

        void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
        {
        }

        void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
        {
            // Ends the progress started by CheckNetwork or BtnReflash, whether or not the load
            // succeeded.
            if(fakeProgress != null)
            {
                fakeProgress.FinishPg();
            }        

            if (!success)
            {
                LogModule.Warn("Something wrong in webview loading: " + errorMessage);
            }
        }

        void OnEvalJavaScriptFinished(UniWebView webView, string result)
        {

        }

        bool OnWebViewShouldClose(UniWebView webView)
        {
            if (webView == m_WebView)
            {
                // Cleared first so BtnReturnClick skips the history check and closes through the
                // base return path; only this window's own view is handled.
                m_WebView = null;
                BtnReturnClick();
                return true;
            }
            return false;
        }

        private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
        {
            // Same top inset for every orientation.
            return new UniWebViewEdgeInsets(m_nWebviewTop, 0, 0, 0);
        }        

        // 检测网络是否可用；
        bool CheckNetwork()
        {
            if(tfUrlUnvalid != null)
            {
                tfUrlUnvalid.gameObject.SetActive(false);
            }            

            // With no connection, the no-network dialog replaces the progress bar and Init skips
            // loading.
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                GuiCommonDlg.Instance.guiNotNetwork.Show();
                if(fakeProgress != null)
                {
                    fakeProgress.gameObject.SetActive(false);
                }
                return false;
            }

            if (fakeProgress != null)
            {
                fakeProgress.gameObject.SetActive(true);
                fakeProgress.BeginPg();
            }

            return true;
        }
        // ========== 按键事件 ==========
        public override void BtnReturnClick()
        {
            // 网页界面优先返回上一个页面浏览历史记录
            if (m_WebView != null && m_WebView.CanGoBack())
            {
                // After the first step back in history, the close button appears so the user can
                // leave without stepping through the rest.
                if (btnClose != null)
                {
                    btnClose.gameObject.SetActive(true);
                }
                m_WebView.GoBack();
            }
            else
            {
                base.BtnReturnClick();
            }
        }
        public void BtnCloseClick()
        {
            // Skips the page history and uses the base return path directly.
            base.BtnReturnClick();
        }

        // 重新刷新加载本页面
        public void BtnReflash()
        {
            // Restarts the progress; OnLoadComplete finishes it after the reload.
            if (fakeProgress != null)
            {
                fakeProgress.BeginPg();
            }
            if (m_WebView != null)
            {
                m_WebView.Reload();
            }
        }
    }
}
