/*
 * Owns a single MobileWebView on this singleton object, creating it if absent, and wires its six
 * page lifecycle callbacks to handlers that only log. Callers load HTML text with LoadWebViewHtml,
 * choose where the rendered page is drawn with SetOutputObject, and free the view with
 * ReleaseWebView.
 */
using UnityEngine;
using QFramework;
using UnityEngine.UI;


namespace Telvetra.TalriRel.WebView
{
    public class WebViewManager : QMonoSingleton<WebViewManager>
    {
        private MobileWebView _mobileWebView;
        private void Awake()
        {
            // Reuses a MobileWebView already on the object so a second one is not added.
            _mobileWebView = GetComponent<MobileWebView>();

            if (_mobileWebView == null)
            {
                _mobileWebView = gameObject.AddComponent<MobileWebView>();
            }

            if (_mobileWebView != null)
            {
                _mobileWebView.AddPageStartedEvent(OnWebPageStarted);
                _mobileWebView.AddPagePreparedEvent(OnWebPagePrepared);
                _mobileWebView.AddPageLoadingEvent(OnWebPageLoading);
                _mobileWebView.AddPageFinishedEvent(OnWebPageFinished);
                _mobileWebView.AddPageErrorEvent(OnWebPageError);
                _mobileWebView.AddPageHttpErrorEvent(OnWebPageHttpError);
            }
        }

        private void DefaultSetting()
        {
            _mobileWebView.SetUseUrl(false);
            SetAutoLoad();
        }

        public void LoadWebViewHtml(string data)
        {
            // Null or empty content is logged and never passed to the view.
            if (string.IsNullOrEmpty(data))
            {
                Debug.LogErrorFormat("{0} is null or empty", data);
                return;
            }
            _mobileWebView.Load(data);
            Debug.LogFormat("appdetail htmldata : {0}", data);
        }

        public void SetOutputObject(GameObject texureObj)
        {
            Debug.Log("setGameobj");

            // The object is accepted only if it has a RawImage or a MeshRenderer; otherwise an
            // error is logged and the previous output object stays in place.
            RawImage imageTexture = texureObj.GetComponent<RawImage>();
            MeshRenderer meshRender = texureObj.GetComponent<MeshRenderer>();

            if (imageTexture == null && meshRender == null)
            {
                Debug.LogErrorFormat("{0} do not contain image or meshRender", texureObj.name);
                return;
            }

            _mobileWebView.OutputObject = texureObj;
        }

        /// <summary>
        /// Defaults to off, so calling it without an argument disables auto loading.
        /// </summary>
        private void SetAutoLoad(bool isAuto = false)
        {
            _mobileWebView.AutoLoad = isAuto;
        }

        public void ReleaseWebView()
        {
            _mobileWebView.Release();
        }

        #region WebViewDelegate

        public void OnWebPageStarted(string url)
        {
            Debug.Log("OnWebPageStarted: " + url);
        }

        public void OnWebPagePrepared(Texture2D texture)
        {
            Debug.Log("OnWebPagePrepared");
        }

        public void OnWebPageLoading(int progress)
        {
            Debug.Log("OnWebPageLoad: " + progress);
        }

        public void OnWebPageFinished(string url)
        {
            Debug.Log("OnWebPageFinished: " + url);
        }

        /// <summary>
        /// The error code is received but not included in the log.
        /// </summary>
        public void OnWebPageError(MWV.PageErrorCode errorCode)
        {
            Debug.Log("OnWebPageError");
        }

        public void OnWebPageHttpError()
        {
            Debug.Log("OnWebPageHttpError");
        }

        #endregion
    }
}
