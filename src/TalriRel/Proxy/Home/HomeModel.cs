/*
 * Wires the home screen's banner and recommendation events to their proxies. Registering the model
 * creates BannerInfo and AppRecommends. Each handler looks the proxy up by name and calls its
 * getter through the interface. The callback forwards the list to a refresh view ID as a DataMsg.
 * The incoming event's payload is not read.
 */
using Google.Protobuf.Collections;
using TalriRel;
using TalriRel.Event;
using TalriRel.Proxy.Home;
using QFramework;
using UnityEngine;


namespace TalriRel.Proxy.Home
{
    public class HomeModel : ModelProxy
    {
        public new const string Name = "Home.Model";

        public HomeModel() : base(Name)
        {
           
        }

        public override void OnRegister()
        {
            // Each registration creates new proxies. Cached data comes back only through
            // DataCachePool, not through these objects.
            RegisterProxy(new BannerInfo());
            RegisterProxy(new AppRecommends());

        }

        public override void OnRemove()
        {
            // Removal uses the same Name constants the proxies were registered under.
            RemoveProxy(BannerInfo.Name);
            RemoveProxy(AppRecommends.Name);
        }

        public override void RegisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.RegisterModelEvent(HomeEventID.Banner, OnBannerEvent);
            appEventCenter.RegisterModelEvent(HomeEventID.RecommonedApps, OnRecommendAppsEvent);
        }

        public override void UnregisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.UnRegistModelEvent(HomeEventID.Banner);
            appEventCenter.UnRegistModelEvent(HomeEventID.RecommonedApps);
        }
        
        void OnBannerEvent(QMsg msg)
        {
            // The proxy is cast to IBannerInfo, so any proxy registered under this name that
            // implements the interface will work.
            IProxy proxy = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(BannerInfo.Name);

            (proxy as IBannerInfo).GetBanner(x =>
            {
                // The message is sent from inside the callback. It may go out at once from memory
                // or cache, or later after a network reply.
                QFramework.QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(HomeViewID.RefreshBanner)
                    .Init(J =>
                    {
                        J.SetData(x);
                    }));
            });
        }

        void OnRecommendAppsEvent(QMsg msg)
        {
            // Casting to IAppRecommends means a missing proxy fails here with a null reference.
            IProxy proxy = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(AppRecommends.Name);

            (proxy as IAppRecommends).GetAppRecommends(x =>
            {
                QFramework.QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(HomeViewID.RefreshRecommendApps)
                    .Init(J =>
                    {
                        // The view receives the proxy's own list object as the single data item.
                        J.SetData(x);
                    }));
            });
        }
    }
}
