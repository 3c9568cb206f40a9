/*
 * Loads the home screen banners from three places in turn. It uses memory first, then the raw
 * reply stored in DataCachePool under ProxyName, and then the server. A pool hit is parsed as
 * GetHomeBannersRes, and its Banners list becomes Data. A server success replaces the held banners
 * and stores the raw reply text in the pool for later registrations. Every path that finds data
 * calls updateView once with the list in Data.
 */
using System;
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using TalriRel.Protocol;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.Home
{
    public class BannerInfo : Proxy, IBannerInfo
    {
        public new const string Name = "Home.Banner";
        public BannerInfo() : base(Name)
        {

        }

        public override void OnRegister()
        {
            base.OnRegister();
            Data = new RepeatedField<Banner>();
        }

        public void GetBanner(Action<RepeatedField<Banner>> updateView)
        {
            // With no callback there is nothing to deliver, so no lookup or request is made.
            if (updateView == null) return;
            
            // An empty list counts as not loaded, so an empty server answer sends the next call
            // back to the pool or network.
            if ((Data as RepeatedField<Banner>).Count > 0)
            {
                updateView(Data as RepeatedField<Banner>);
            }
            else
            {
                if (QFramework.QSingleton<DataCachePool>.Instance.HasDataCache(ProxyName))
                {
                    // Data is replaced by the Banners field of the parsed cached reply, not copied
                    // into the existing list.
                    Data = this.FromProtoBuff<GetHomeBannersRes>(GetHomeBannersRes.Parser, QFramework.QSingleton<DataCachePool>.Instance.DataCache(ProxyName)).Banners;
                    // Each read from the pool is followed by AddDataRefCount on the same key.
                    QFramework.QSingleton<DataCachePool>.Instance.AddDataRefCount(ProxyName);
                    updateView(Data as RepeatedField<Banner>);
                }
                else
                {
                    RequestBanner(updateView);                    
                }
            }
        }

        /// <summary>
        /// Puts the banners in Data and caches the raw reply; the view is only updated when Code is
        /// 0.
        /// </summary>
        protected void RequestBanner(Action<RepeatedField<Banner>> updateView)
        {
            MirageProtoRequest.RequestHomeBanner(response =>
            {
                if (response.IsSucess)
                {
                    GetHomeBannersRes getHomeBannersRes = this.FromProtoBuff<GetHomeBannersRes>(GetHomeBannersRes.Parser, response.Text);
                    
                    // Only Code 0 counts as success; other codes are logged with the server's
                    // message.
                    if (getHomeBannersRes.Code == 0)
                    {
                        (Data as RepeatedField<Banner>).Clear();
                        (Data as RepeatedField<Banner>).AddRange(getHomeBannersRes.Banners);
                        QFramework.QSingleton<DataCachePool>.Instance.AddOrUpdateData(ProxyName, response.Text);
                        updateView(Data as RepeatedField<Banner>);
                        
                        Debug.LogFormat("Banner : {0}", SerializeHelper.ToJson(Data));
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}", getHomeBannersRes.Code, getHomeBannersRes.Msg);
                    }
                }
                else
                {
                    // Transport failures are only logged; updateView is not called.
                    Debug.LogFormat("Banner error {0}", response.Error);
                }
            });
        }
        
        

    }
    
}
