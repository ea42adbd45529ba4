// Stand-in for the UniWebView plugin's web view component (a native web view drawn over the game
// under Unity). Nothing is rendered or fetched: the view keeps the URL it was asked to load, its
// history, insets and visibility, and fires its events only when a test or the player calls one
// of the stand-in extras below (FinishLoading, ReceiveMessage, FinishEvalJavaScript,
// RequestClose, ChangeOrientation, Navigate).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);
    public delegate UniWebViewEdgeInsets InsetsForScreenOrientationDelegate(UniWebView webView, UniWebViewOrientation orientation);

    public string url;
    public bool loadOnStart;
    public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);

    public ReceivedMessageDelegate OnReceivedMessage;
    public LoadCompleteDelegate OnLoadComplete;
    public WebViewShouldCloseDelegate OnWebViewShouldClose;
    public EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
    public InsetsForScreenOrientationDelegate InsetsForScreenOreitation;

    private readonly List<string> m_History = new List<string>();
    private int m_HistoryIndex = -1;

    // ---- what the stand-in keeps, for tests ----
    public string CurrentUrl { get { return m_HistoryIndex >= 0 ? m_History[m_HistoryIndex] : null; } }
    public bool Visible { get; private set; }
    public bool ShowSpinnerWhenLoading { get; private set; } = true;
    public int ReloadCount { get; private set; }

    void Start()
    {
        if (loadOnStart)
        {
            Load();
        }
    }

    public void Load()
    {
        Navigate(url);
    }

    public void Reload()
    {
        ReloadCount++;
    }

    public void Show(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
    {
        Visible = true;
        if (finishAction != null)
        {
            finishAction();
        }
    }

    public void Hide(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
    {
        Visible = false;
        if (finishAction != null)
        {
            finishAction();
        }
    }

    public bool CanGoBack()
    {
        return m_HistoryIndex > 0;
    }

    public bool CanGoForward()
    {
        return m_HistoryIndex < m_History.Count - 1;
    }

    public void GoBack()
    {
        if (CanGoBack())
        {
            m_HistoryIndex--;
        }
    }

    public void GoForward()
    {
        if (CanGoForward())
        {
            m_HistoryIndex++;
        }
    }

    public void SetShowSpinnerWhenLoading(bool show)
    {
        ShowSpinnerWhenLoading = show;
    }

    // ---- stand-in extras: what the page or the device would do ----

    /// <summary>The page opens another address (a followed link): forward history is dropped.</summary>
    public void Navigate(string newUrl)
    {
        m_History.RemoveRange(m_HistoryIndex + 1, m_History.Count - m_HistoryIndex - 1);
        m_History.Add(newUrl);
        m_HistoryIndex = m_History.Count - 1;
    }

    public void FinishLoading(bool success, string errorMessage)
    {
        if (OnLoadComplete != null)
        {
            OnLoadComplete(this, success, errorMessage);
        }
    }

    public void ReceiveMessage(string rawMessage)
    {
        if (OnReceivedMessage != null)
        {
            OnReceivedMessage(this, new UniWebViewMessage(rawMessage));
        }
    }

    public void FinishEvalJavaScript(string result)
    {
        if (OnEvalJavaScriptFinished != null)
        {
            OnEvalJavaScriptFinished(this, result);
        }
    }

    /// <summary>
    /// The user closes the page (the back key on the device); returns the handler's answer. On
    /// true the view closes and destroys itself, as the plugin does.
    /// </summary>
    public bool RequestClose()
    {
        bool close = OnWebViewShouldClose != null && OnWebViewShouldClose(this);
        if (close)
        {
            Hide();
            Destroy(this);
        }
        return close;
    }

    public void ChangeOrientation(UniWebViewOrientation orientation)
    {
        if (InsetsForScreenOreitation != null)
        {
            insets = InsetsForScreenOreitation(this, orientation);
        }
    }
}
