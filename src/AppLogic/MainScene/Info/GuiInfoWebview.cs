/*
 * Wraps one UniWebView component that is created on the first LoadUrl and reused afterwards. Show,
 * Hide, Reload and the navigation methods do nothing until that view exists. SetInset stores the
 * margins that are applied when the view is created and returned again from the orientation
 * callback. A load-complete callback stops the fake progress bar and logs failed loads.
 */
using UnityEngine;
using MyGUI.GUICtrl;

namespace AppLogic.MainScene.Info
{
    class GuiInfoWebview : MonoBehaviour
    {
        public CtrlFakeProgress fakeProgress;

        public Transform tfUrlUnvalid;

        /// <summary>
        /// Margins in web view units, ordered top, left, bottom, right as given to SetInset.
        /// </summary>
        private int m_NTop;
        private int m_NLeft;
        private int m_NBottom;
        private int m_NRight;

        private UniWebView m_WebView;

        private void Awake()
        {
            if (fakeProgress != null)
            {
                fakeProgress.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Only stores the values. An existing view picks them up only through
        /// InsetsForScreenOreitation, not immediately.
        /// </summary>
        public void SetInset(int nTop, int nLeft, int nBottom, int nRight)
        {
            m_NTop = nTop;
            m_NLeft = nLeft;
            m_NBottom = nBottom;
            m_NRight = nRight;
        }

        public void Show()
        {
            if (m_WebView != null)
            {
                m_WebView.Show();
            }
            if (tfUrlUnvalid != null)
            {
                // Showing a page also hides the invalid-URL marker for this view.
                tfUrlUnvalid.gameObject.SetActive(false);
            }
        }

        public void Hide()
        {
            if (m_WebView != null)
            {
                m_WebView.Hide();
            }
        }

        /// <summary>
        /// Only the first call creates the view and loads strUrl; once m_WebView exists, later
        /// calls are ignored whatever URL they pass.
        /// </summary>
        public void LoadUrl(string strUrl)
        {
            if (m_WebView == null)
            {
                m_WebView = CreateWebView();
                m_WebView.url = strUrl;
                m_WebView.Load();

                // The fake progress starts here and is stopped in OnLoadComplete.
                fakeProgress.BeginPg();
            }
        }

        public void Reload()
        {
            if (m_WebView != null)
            {
                m_WebView.Reload();
            }
        }

        public bool CanGoBack()
        {
            return m_WebView != null && m_WebView.CanGoBack();
        }

        public bool CanGoForward()
        {
            return m_WebView != null && m_WebView.CanGoForward();
        }

        public void GoBack()
        {
            // Navigation first checks CanGoBack or CanGoForward, so it is a no-op at either end of
            // the history.
            if (m_WebView != null && m_WebView.CanGoBack())
            {
                m_WebView.GoBack();
            }
        }

        public void GoForward()
        {
            if (m_WebView != null && m_WebView.CanGoForward())
            {
                m_WebView.GoForward();
            }
        }

        private UniWebView CreateWebView()
        {
            try
            {
                var webView = gameObject.AddComponent<UniWebView>();
                // loadOnStart is off so that loading only starts from the explicit Load call in
                // LoadUrl, after the URL is set.
                webView.loadOnStart = false;
                webView.OnReceivedMessage = OnReceivedMessage;
                webView.OnLoadComplete = OnLoadComplete;
                webView.OnWebViewShouldClose = OnWebViewShouldClose;
                webView.OnEvalJavaScriptFinished = OnEvalJavaScriptFinished;
                webView.InsetsForScreenOreitation = InsetsForScreenOreitation;
                // The insets are copied from the fields at creation time, so SetInset must already
                // have been called.
                webView.insets = new UniWebViewEdgeInsets(m_NTop, m_NLeft, m_NBottom, m_NRight);
                // The built-in spinner is turned off; CtrlFakeProgress is the loading indicator
                // instead.
                webView.SetShowSpinnerWhenLoading(false);
                return webView;
            }
            catch (System.Exception exp)
            {
                LogModule.Error("Create Web Exception:{0} stack:{1}", exp.Message, exp.StackTrace);
            }
            
            return null;
        }

        private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
        {
        }

        /// <summary>
        /// Runs on both success and failure, so the progress bar always finishes; only failures are
        /// logged, with the view's error text.
        /// </summary>
        private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
        {
            if (fakeProgress != null)
            {
                fakeProgress.FinishPg();
            }
            
            if (!success)
            {
                LogModule.Warn("Something wrong in webview loading: " + errorMessage);
            }
        }
        private void OnEvalJavaScriptFinished(UniWebView webView, string result)
        {
        }
        /// <summary>
        /// Returns true only when the request comes from this wrapper's own view.
        /// </summary>
        private bool OnWebViewShouldClose(UniWebView webView)
        {
            if (webView == m_WebView)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored insets for every orientation, so margins stay the same after
        /// rotation.
        /// </summary>
        private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
        {
            return new UniWebViewEdgeInsets(m_NTop, m_NLeft, m_NBottom, m_NRight);
        }
    }
}
