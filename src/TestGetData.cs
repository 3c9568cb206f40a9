/*
 * Registers a HomeModel during Awake so that Start can look it up by key from the proxy manager
 * and log banner data through a callback.
 */
using UnityEngine;
using TalriRel.Proxy;
using TalriRel.Proxy.Home;
using QFramework;

public class TestGetData : MonoBehaviour
{
    /// <summary>
    /// Awake runs before Start, so the proxy is registered before the lookup.
    /// </summary>
    void Awake()
    {
        QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new HomeModel());
    }
    void Start()
    {
        TestGetBannerInfo();
    }

    private void TestGetBannerInfo()
    {
        var homeModel = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Home.Banner");
        var bannerHomeInfo = homeModel as IBannerInfo;
        // Results arrive through the callback, which logs each entry's CornerUrl.
        bannerHomeInfo.GetBanner(x =>
        {
            for (int i = 0; i < x.Count; i++)
            {

                Debug.Log(x[i].CornerUrl);
            }

        });
    }

    /// <summary>
    /// Same pattern for app recommendations, keyed by "Home.AppRecommends", logging each entry's
    /// Name.
    /// </summary>
    private void TestGetRecommendInfo()
    {
        var homeModel = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Home.AppRecommends");
        var recommendInfo = homeModel as IAppRecommends;
        recommendInfo.GetAppRecommends(x =>
        {
            for (int i = 0; i < x.Count; i++)
            {

                Debug.Log(x[i].Name);
            }

        });
    }

    void Update()
    {

    }
}
