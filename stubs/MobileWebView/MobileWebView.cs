// Stand-in for the MWV web view plugin: it takes the page, draws nothing, and reports the page's events on later frames.
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class MobileWebView : MonoBehaviour
{
    Action<string> m_PageStarted;
    Action<Texture2D> m_PagePrepared;
    Action<int> m_PageLoading;
    Action<string> m_PageFinished;
    Action<MWV.PageErrorCode> m_PageError;
    Action m_PageHttpError;
    bool m_UseUrl;

    public bool AutoLoad { get; set; }

    public GameObject OutputObject { get; set; }

    /// <summary>The last page loaded as HTML (null after Release).</summary>
    internal string Html { get; private set; }

    internal string Title
    {
        get
        {
            var m = Html == null ? null : Regex.Match(Html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m != null && m.Success ? m.Groups[1].Value.Trim() : null;
        }
    }

    public void AddPageStartedEvent(Action<string> action)
    {
        m_PageStarted += action;
    }

    public void AddPagePreparedEvent(Action<Texture2D> action)
    {
        m_PagePrepared += action;
    }

    public void AddPageLoadingEvent(Action<int> action)
    {
        m_PageLoading += action;
    }

    public void AddPageFinishedEvent(Action<string> action)
    {
        m_PageFinished += action;
    }

    public void AddPageErrorEvent(Action<MWV.PageErrorCode> action)
    {
        m_PageError += action;
    }

    public void AddPageHttpErrorEvent(Action action)
    {
        m_PageHttpError += action;
    }

    public void SetUseUrl(bool useUrl)
    {
        m_UseUrl = useUrl;
    }

    // The text is the page itself (shown as about:blank) unless SetUseUrl(true) made it an address.
    public void Load(string text)
    {
        string url = m_UseUrl ? text : "about:blank";
        Html = m_UseUrl ? null : text;
        PlayerLoop.NextFrame(() =>
        {
            if (m_PageStarted != null) m_PageStarted(url);
            PlayerLoop.NextFrame(() =>
            {
                if (m_PageLoading != null) m_PageLoading(100);
                PlayerLoop.NextFrame(() =>
                {
                    if (m_PageFinished != null) m_PageFinished(url);
                });
            });
        });
    }

    public void Release()
    {
        Html = null;
        OutputObject = null;
    }
}

namespace MWV
{
    public enum PageErrorCode
    {
    }
}
