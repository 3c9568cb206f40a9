/*
 * Supplies the discovery app category list from three sources, tried in order: the list held in
 * Data, the DataCachePool entry keyed by ProxyName, then the server. Server replies arrive as
 * Base64 protobuf text and are decoded as GetAppCategorysRes. The decoded categories are copied
 * into the list, and the raw text is also stored in the pool, so a new instance can rebuild the
 * list without a request.
 */
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Protocol;
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace TalriRel.Proxy.Discovery
{
    //发现数据模块 应用分类
    public class AppCategorys : Proxy, IAppCategorys
    {
        public const string Name = "Discovery.AppCategorys";

        public AppCategorys() : base(AppCategorys.Name) {  }


        readonly string Url = "Mirage/app/getAppCategorys";

        #region implemented custom abstract function

        public override void OnRegister()
        {
            base.OnRegister();

            // Data must be set here because GetAppCategorys reads its Count without a null check.
            Data = new RepeatedField<AppCategory>();
        }

        public override void OnRemove()
        {
            (Data as RepeatedField<AppCategory>).Clear();
            base.OnRemove();
        }

        public void GetAppCategorys(Action<RepeatedField<AppCategory>> updateView)
        {
            // An empty list counts as not loaded, so a reply with zero categories falls through to
            // the pool or the server on every call.
            if ((Data as RepeatedField<AppCategory>).Count > 0)
            {
                updateView(Data as RepeatedField<AppCategory>);
                return;
            }           

            // The cached text is decoded and appended to the list, and the entry's ref count is
            // raised by one.
            if (QSingleton<DataCachePool>.Instance.HasDataCache(ProxyName))
            {
                GetAppCategorysRes res = this.FromProtoBuff(GetAppCategorysRes.Parser, QSingleton<DataCachePool>.Instance.DataCache(ProxyName));

                (Data as RepeatedField<AppCategory>).AddRange(res.Categorys);
                updateView(Data as RepeatedField<AppCategory>);
                QSingleton<DataCachePool>.Instance.AddDataRefCount(ProxyName);
            }
            else
            {
                RequestAppCategorys(updateView);
            }
        }

        #endregion

        protected void RequestAppCategorys(Action<RepeatedField<AppCategory>> updateView)
        {
            MirageProtoRequest.RequestDiscoveryAppCategorys(response =>
            {
                if (response.IsSucess)
                {
                    GetAppCategorysRes res = this.FromProtoBuff(GetAppCategorysRes.Parser, response.Text);

                    if (res.Code == 0)
                    {
                        // Data is null once OnRemove has run, so it is recreated here if the reply
                        // arrives after removal.
                        if (Data == null)
                        {
                            Data = new RepeatedField<AppCategory>();
                        }

                        (Data as RepeatedField<AppCategory>).Clear();
                        (Data as RepeatedField<AppCategory>).AddRange(res.Categorys);

                        // The list is cleared before AddRange, so it holds no duplicates if it was
                        // already filled. The raw Base64 text, not the decoded list, goes to the
                        // pool, matching what the pool branch decodes with FromProtoBuff.
                        QSingleton<DataCachePool>.Instance.AddOrUpdateData(ProxyName, response.Text );

                        updateView(Data as RepeatedField<AppCategory>);

                        Debug.LogFormat("AppCategorys : {0}", Data.ToJson());
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}", res.Code, res.Msg);
                    }

                }
                else
                {
                    Debug.LogFormat("AppCategorys error {0}",response.Error);
                }
            });
        }
    }
}
