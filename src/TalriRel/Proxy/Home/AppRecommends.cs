/*
 * Holds the home screen's recommended apps in Data as a RepeatedField. GetAppRecommends answers
 * from memory when the list has items and otherwise fetches from the server. DataCachePool is
 * written here but never read, so a fresh registration always goes to the network. A successful
 * reply replaces the list rather than appending to it.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using TalriRel.Protocol;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.Home
{
    public class AppRecommends : Proxy,IAppRecommends 
    {
        public new const string Name = "Home.AppRecommends";
        public AppRecommends() : base(Name)
        {

        }

        public override void OnRegister()
        {
            base.OnRegister();
            Data = new RepeatedField<AppRecommend>();
        }
        
        public void GetAppRecommends(Action<RepeatedField<AppRecommend>> updateView)
        {
            // An empty list counts as not loaded. If the server returns no recommendations, every
            // call sends a new request.
            if ((Data as RepeatedField<AppRecommend>).Count > 0)
            {
                updateView(Data as RepeatedField<AppRecommend>);
            }
            else
            {
                RequestAppRecommends(updateView);
            }
        }
        
        /// <summary>
        /// Puts the server list in Data, caches the raw reply text, then updates the view;
        /// nothing reaches the view on failure.
        /// </summary>
        protected void RequestAppRecommends(Action<RepeatedField<AppRecommend>> updateView)
        {
            MirageProtoRequest.RequestHomeAppRecommends(response =>
            {
                if (response.IsSucess)
                {
                    Debug.Log("AppRecommends requestResult:" + response.Text);
                    
                    GetAppRecommendsRes getHomeRecommendsRes = this.FromProtoBuff<GetAppRecommendsRes>(GetAppRecommendsRes.Parser, response.Text);
                    
                    if (getHomeRecommendsRes.Code == 0)
                    {
                        // Recreates the list if Data was set to null after OnRegister, so the
                        // Clear and AddRange below have a target.
                        if (Data == null)
                        {
                            Data = new RepeatedField<AppRecommend>();
                        }
                        
                        (Data as RepeatedField<AppRecommend>).Clear();
                        (Data as RepeatedField<AppRecommend>).AddRange(getHomeRecommendsRes.Recommends);
                        // The pool stores the raw reply text under ProxyName alone, not the parsed
                        // list.
                        QFramework.QSingleton<DataCachePool>.Instance.AddOrUpdateData(ProxyName, response.Text);
                        // The same list object held in Data is passed to the view, not a copy.
                        updateView(Data as RepeatedField<AppRecommend>);
                        
                        Debug.LogFormat("AppRecommends : {0}", SerializeHelper.ToJson(Data));
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}", getHomeRecommendsRes.Code, getHomeRecommendsRes.Msg);
                    }
                }
                else
                {
                    // Transport failures are only logged; updateView is not called.
                    Debug.LogFormat("AppRecommends error {0}", response.Error);
                }
            });
        }
    }
}
