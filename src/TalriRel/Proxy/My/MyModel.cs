/*
 * Sets up the "My" screen. Registering the model reads the installed package list once, then
 * registers MyGames and LocalApps directly with the ModelProxyManager singleton. Two events map to
 * handlers that fetch from those proxies. Both handlers send their lists to the same view ID,
 * RefreshMyGames.
 */
using Google.Protobuf.Collections;
using TalriRel.Event;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.My
{
    public class MyModel : ModelProxy
    {
        public new const string Name = "My.Model";

        public MyModel() : base(Name)
        {
           
        }

        public override void OnRegister()
        {
            // The package list is read before LocalApps exists, so its first event already sees
            // installed packages. Packages installed later are not seen until the model is
            // registered again.
            QFramework.QSingleton<LocalAppsAdaptor>.Instance.GetLocalAppPkg();
            
            QFramework.QSingleton<ModelProxyManager>.Instance.RegisterProxy(new MyGames());
            QFramework.QSingleton<ModelProxyManager>.Instance.RegisterProxy(new LocalApps());

        }

        public override void OnRemove()
        {
            // Removal uses the same manager singleton and the names the proxies were registered
            // under.
            QFramework.QSingleton<ModelProxyManager>.Instance.RemoveProxy(MyGames.Name);
            QFramework.QSingleton<ModelProxyManager>.Instance.RemoveProxy(LocalApps.Name);
        }

        public override void RegisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.RegisterModelEvent(MyEventID.MyGames, OnMyGamesEvent);
            appEventCenter.RegisterModelEvent(MyEventID.LocalApps, OnLocalAppsEvent);
        }

        public override void UnregisterModelEventCenter(IAppEventCenter appEventCenter)
        {

            appEventCenter.UnRegistModelEvent(MyEventID.MyGames);
            appEventCenter.UnRegistModelEvent(MyEventID.LocalApps);
        }
        
        /// <summary>
        /// The event payload is not read; only its id is logged.
        /// </summary>
        void OnMyGamesEvent(QMsg msg)
        {
            Debug.LogFormat("OnMyGamesEvent eventId:{0}", msg.EventID);
            
            IProxy proxy = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(MyGames.Name);

            (proxy as IMyGames).GetMyGames(x =>
            {
                QFramework.QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(MyViewID.RefreshMyGames)
                    .Init(J =>
                    {
                        J.SetData(x);
                    }));
            });
        }
        
        void OnLocalAppsEvent(QMsg msg)
        {
            Debug.LogFormat("OnLocalAppsEvent eventId:{0}", msg.EventID);

            IProxy proxy = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(LocalApps.Name);

            (proxy as ILocalApps).GetLoacalApps(x =>
            {
                // This uses the same view ID as the games handler. The view cannot tell from the
                // ID whether the list holds the user's games or cards for installed apps.
                QFramework.QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(MyViewID.RefreshMyGames)
                    .Init(J =>
                    {
                        J.SetData(x);
                    }));
            });
            
        }
    }
}
