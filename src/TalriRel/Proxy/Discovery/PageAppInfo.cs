/*
 * Keeps paged app lists per discovery category. They are held in memory in a dictionary and in
 * DataCachePool as serialized protobuf under "ProxyName_categoryId". GetPageAppInfo first loads a
 * category from the pool if memory lacks it. It then answers from memory when enough items are
 * held, and otherwise fetches the next page. Fetches are throttled by a busy flag that expires
 * after 3 seconds. Each successful page is appended to the category's list, the whole list is
 * written back to the pool, and HasMoreAppInfo is updated for that category.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using TalriRel.Protocol;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.Discovery
{
    public class PageAppInfo : Proxy,IPageAppInfo 
    {
        public new const string Name = "Discovery.PageAppInfo";
        /// <summary>
        /// Number of items asked for on each fetch.
        /// </summary>
        private const int csRequestCount = 10;
        /// <summary>
        /// While a fetch is in flight, new fetches are dropped, but only for 3 seconds after it
        /// started.
        /// </summary>
        private bool m_IsRequesting = false;
        private float m_LastRequestTimes = 0f;
        /// <summary>
        /// Per category, whether the last page came back full. A category with no entry counts as
        /// having more.
        /// </summary>
        private Dictionary<string, bool> mMoreAppInfo = new Dictionary<string, bool>();
        public PageAppInfo() : base(Name)
        {

        }

        public override void OnRegister()
        {
            base.OnRegister();
            Data = new Dictionary<string, GetPageAppsRes>();
        }
        
        /// <summary>
        /// Recreates the dictionary if Data is null, so lookups work even before OnRegister has
        /// run.
        /// </summary>
        private Dictionary<string, GetPageAppsRes> TranslateData
        {
            get
            {
                if (Data == null)
                {
                    Data = new Dictionary<string, GetPageAppsRes>();
                }
                return Data as Dictionary<string, GetPageAppsRes>;
            }
        }
        
        public void GetPageAppInfo(string categoryId,int viewItemCount, Action<RepeatedField<AppCard>> updateView)
        {
            if (updateView == null) return;
            
            // The pool is read only when memory has no entry for the category. For category "7"
            // the key is ProxyName followed by "_7".
            if (!TranslateData.ContainsKey(categoryId) && QFramework.QSingleton<DataCachePool>.Instance.HasDataCache(string.Format("{0}_{1}", ProxyName, categoryId)))
            {
                TranslateData.Add(categoryId, this.FromProtoBuff<GetPageAppsRes>(GetPageAppsRes.Parser, QFramework.QSingleton<DataCachePool>.Instance.DataCache(string.Format("{0}_{1}", ProxyName, categoryId))));
            }
            
            // Example: if the view wants 20 items and 10 are held, a fetch follows. With 20 or
            // more held, the list is served as is.
            if (TranslateData.ContainsKey(categoryId) && TranslateData[categoryId].Apps.Count >= viewItemCount )
            {
                updateView(TranslateData[categoryId].Apps);
                return;
            }

            // The pageNo argument is the number of items already held, not a page index. With 10
            // held, the request is pageNo 10, pageSize 10; with none held, it is 0. A throttled
            // request never calls updateView.
            RequestPageAppInfo(categoryId, TranslateData.ContainsKey(categoryId) ? TranslateData[categoryId].Apps.Count : 0, csRequestCount, updateView);
        }

        public bool HasMoreAppInfo(string categoryId)
        {
            // An unknown category reports true, so a first fetch is always worth trying.
            return mMoreAppInfo.ContainsKey(categoryId) ? mMoreAppInfo[categoryId] : true;
        }
        
        protected void RequestPageAppInfo(string categoryId, int pageNo, int pageSize, Action<RepeatedField<AppCard>> updateView)
        {
            // Example: a fetch starts at 5.0 s. A call at 7.0 s is dropped, but a call at 8.5 s
            // goes out even if the first has not answered.
            if (m_IsRequesting && Time.realtimeSinceStartup - m_LastRequestTimes <= 3f ) return;
            
            m_IsRequesting = true;
            
            m_LastRequestTimes = Time.realtimeSinceStartup;
            
            
            MirageProtoRequest.RequestDiscoveryPageAppInfo(categoryId, pageNo, pageSize,
                response =>
                {
                    // The flag is cleared before the reply is checked, so failed and error replies
                    // also release it.
                    m_IsRequesting = false;
                    
                    if (response.IsSucess)
                    {
                        Debug.Log("PageAppInfo requestResult:" + response.Text);
                        
                        GetPageAppsRes getPageAppsRes = this.FromProtoBuff<GetPageAppsRes>(GetPageAppsRes.Parser, response.Text);
                        
                        if (getPageAppsRes.Code == 0)
                        {
                            // The result is keyed by the category id in the reply, not the one
                            // requested. A page of 10 with 10 apps gives true; 4 apps gives false.
                            mMoreAppInfo[getPageAppsRes.CatId] = getPageAppsRes.PageSize <= getPageAppsRes.Apps.Count;

                            if (TranslateData.ContainsKey(getPageAppsRes.CatId))
                            {
                                // For a known category the paging fields are overwritten and the
                                // new apps are appended. AddRange does not check for duplicates.
                                TranslateData[getPageAppsRes.CatId].PageNo = getPageAppsRes.PageNo;
                                TranslateData[getPageAppsRes.CatId].PageSize = getPageAppsRes.PageSize;
                                TranslateData[getPageAppsRes.CatId].Apps.AddRange(getPageAppsRes.Apps);
                            }
                            else
                            {
                                TranslateData.Add(getPageAppsRes.CatId, getPageAppsRes);
                            }
                            
                            // The whole accumulated list is serialized, not just this page, so the
                            // pool holds every item loaded so far.
                            QFramework.QSingleton<DataCachePool>.Instance.AddOrUpdateData(string.Format("{0}_{1}", ProxyName, getPageAppsRes.CatId), this.ToProtoBuff<GetPageAppsRes>(TranslateData[getPageAppsRes.CatId]));
                            
                            // The view always gets the full accumulated list for the category.
                            updateView(TranslateData[getPageAppsRes.CatId].Apps);
                            
                            Debug.LogFormat("PageAppInfo : {0}", SerializeHelper.ToJson(TranslateData[getPageAppsRes.CatId]));
                        }
                        else
                        {
                            // Server errors are only logged and the view is not updated.
                            Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}", getPageAppsRes.Code, getPageAppsRes.Msg);
                        }
                    }
                    else
                    {
                        Debug.LogFormat("PageAppInfo error {0}", response.Error);
                    }
                });
        }
    }
}
