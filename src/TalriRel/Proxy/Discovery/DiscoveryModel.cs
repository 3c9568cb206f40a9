/*
 * Ties the discovery screen's model events to its two data proxies. Registering the model creates
 * a category proxy and a paged app-list proxy. Each incoming event is routed to a handler that
 * looks up the proxy by name in the ModelProxyManager singleton and asks it for data with a
 * callback. The callback wraps the result in a DataMsg and sends it to a discovery view ID through
 * QMsgCenter. The callback may run at once from memory or later, after a network reply.
 */
using Google.Protobuf.Collections;
using TalriRel.Event;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.Discovery
{
    public class DiscoveryModel : ModelProxy
    {
        public new const string Name = "Discovery.Model";

        public DiscoveryModel() : base(Name)
        {
           
        }

        public override void OnRegister()
        {
            // Each registration creates fresh child proxies, so their in-memory data starts empty
            // every time the model is registered.
            RegisterProxy(new AppCategorys());
            RegisterProxy(new PageAppInfo());
        }

        public override void OnRemove()
        {
            // Removal uses the same Name constants the child proxies were registered under.
            RemoveProxy(AppCategorys.Name);
            RemoveProxy(PageAppInfo.Name);
        }

        public override void RegisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            Debug.Log("RegisterModelEventCenter eventId");
            appEventCenter.RegisterModelEvent(DiscoveryEventID.AppCategorys, OnAppCategorysEvent);
            appEventCenter.RegisterModelEvent(DiscoveryEventID.PageAppInfo, OnPageAppInfoEvent);
        }

        public override void UnregisterModelEventCenter(IAppEventCenter appEventCenter)
        {

            Debug.Log("UnregisterModelEventCenter eventId");
            appEventCenter.UnRegistModelEvent(DiscoveryEventID.AppCategorys);
            appEventCenter.UnRegistModelEvent(DiscoveryEventID.PageAppInfo);
        }
        void OnAppCategorysEvent(QMsg msg)
        {
            Debug.LogFormat("OnAppCategorysEvent eventId:{0}", msg.EventID);

            // The proxy is looked up at event time, not kept in a field. The cast assumes the
            // proxy registered under that name is an AppCategorys.
            IProxy proxy = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(AppCategorys.Name);

            (proxy as AppCategorys).GetAppCategorys(x =>
            {
              
                
                // The category list goes to the AppCategorys view ID as the only data item.
                QFramework.QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(DiscoveryViewID.AppCategorys).Init(J => { J.SetData(x); }));
            });
        }
        void OnPageAppInfoEvent(QMsg msg)
        {

            Debug.LogFormat("OnPageAppInfoEvent eventId:{0}", msg.EventID);

            // The event must be a DataMsg whose data holds the category id as a string at index 0
            // and the number of items the view wants as an int at index 1. Other types make the
            // casts throw.
            IProxy proxy = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(PageAppInfo.Name);

            (proxy as PageAppInfo).GetPageAppInfo((string)(msg as DataMsg).GetData[0], (int)(msg as DataMsg).GetData[1], x =>
            {
                // The refresh message carries the app list and also the item count read from the
                // incoming event.
                QFramework.QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(DiscoveryViewID.RefreshPageAppInfo).Init(J => { J.SetData(x, (int)(msg as DataMsg).GetData[1]); }));
            });
        }
       

       
    }
}
