/*
 * Serves data requests for the discovery screens as a message manager: it registers two data
 * proxies, handles incoming request messages by calling the matching proxy asynchronously, and
 * sends each result back as a pooled DataMsg addressed to a view ID. OnSingletonInit must run to
 * register the manager and the proxies, and OnBeforeDestroy removes the proxies by the same string
 * keys the handlers use to look them up.
 */
using UnityEngine;

using Google.Protobuf.Collections;
using TalriRel.Proxy.Discovery;
using TalriRel.Proxy;


namespace QFramework
{
    [QMonoSingletonPath("[Framework]/DataCentre")]
    public class DataCentre : QMgrBehaviour, ISingleton
    {
        private static DataCentre _Instance;

        protected override void SetupMgrId()
        {
            mMgrId = QMgrID.Data;
        }

        public void OnSingletonInit()
        {
            QMsgCenter.Instance.AddMsgMgr(QMgrID.Data, this);
            QSingleton<ModelProxyManager>.Instance.RegisterProxy(new PageAppInfo());
            QSingleton<ModelProxyManager>.Instance.RegisterProxy(new AppCategorys());
        }

        protected override void OnBeforeDestroy()
        {
            // These keys must stay in step with the lookups in ProcessMsg.
            QSingleton<ModelProxyManager>.Instance.RemoveProxy("Discovery.PageAppInfo");
            QSingleton<ModelProxyManager>.Instance.RemoveProxy("Discovery.AppCategorys");
            base.OnBeforeDestroy();
        }

        public static DataCentre Instance
        {
            get
            {
                // Fetched once from the mono singleton property and then cached in the static
                // field.
                if (_Instance == null)
                {
                    _Instance = QMonoSingletonProperty<DataCentre>.Instance;
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Event IDs are compared against DataType values, and any unmatched ID falls through
        /// without a reply.
        /// </summary>
        protected override void ProcessMsg(int eventId, QMsg msg)
        {
            switch (eventId)
            {
                case (int)DataType.AppCategorys:
                    IProxy aCProxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Discovery.AppCategorys");
                    (aCProxy as AppCategorys).GetAppCategorys(x =>
                    {
                        SendMsg(
                            QMsg.Allocate<DataMsg>(DiscoveryViewID.AppCategorys).Init(dataMsg =>
                            {
                                dataMsg.SetData(x);
                            }));
                    });
                    break;
                case (int)DataType.PageAppInfo:
                    // The request message must carry a string at index 0 and an int at index 1;
                    // the int is echoed back with the result so the receiver can match the reply
                    // to its request.
                    IProxy pAIProxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Discovery.PageAppInfo");
                    (pAIProxy as PageAppInfo).GetPageAppInfo((msg as DataMsg).GetData[0] as string, (int)(msg as DataMsg).GetData[1], x =>
                    {
                        SendMsg(
                            QMsg.Allocate<DataMsg>(DiscoveryViewID.RefreshPageAppInfo).Init(dataMsg =>
                            {
                                dataMsg.SetData(x, (int)(msg as DataMsg).GetData[1]);
                            }));
                    });
                    break;
                default:
                    break;
            }
        }

        private void Register()
        {
            RegisterEvents<DataType>( DataType.AppCategorys,
                DataType.PageAppInfo
                );
        }
    }
}
