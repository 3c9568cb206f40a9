/*
 * Supplies the FAQ entries for a numeric FAQ type, trying three sources in turn. First it uses the
 * list already in Data when that list is non-empty and of the requested type. Next it uses a
 * cached raw response in DataCachePool, and last it sends a network request. A successful request
 * stores the list in Data, records the type in m_FqaType and caches the response text, so later
 * calls for that type take one of the first two paths. OnRegister must run first, because
 * GetFAQInfo reads Count from Data and OnRegister puts the empty list there.
 */
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalriRel.Proxy.Setting
{
	public class FQA: Proxy, IFQA
	{
		public const string Name = "Setting.FQA";

		// The FAQ type whose entries Data holds.
		private int m_FqaType;

		public FQA()
			: base(FQA.Name)
		{
		}

		/// <summary>
		/// 注册时被调用
		/// </summary>
		public override void OnRegister()
		{
			base.OnRegister();
			// Starting empty makes the first GetFAQInfo skip the in-memory path.
			Data = new RepeatedField<FqaInfo>();
		}
        /// <summary>
        /// 获取FAQ数据
        /// </summary>
        /// <param name="fqaType">FAQ类型</param>
        /// <param name="updateView">回调</param>
        public void GetFAQInfo(int fqaType, Action<RepeatedField<FqaInfo>> updateView)
        {
            // A null callback ends the call before anything is loaded or cached.
            if (updateView == null)
            {
                return;
            }
            
            // A non-empty list of the same type is returned as it is.
            if ((Data as RepeatedField<FqaInfo>).Count > 0 && m_FqaType == fqaType)
            {
                updateView(Data as RepeatedField<FqaInfo>);
                return;
            }
            // The cache key is ProxyName, an underscore and the type, so type 3 gives
            // "<ProxyName>_3" and each type is cached apart.
            if (QSingleton<TalriRel.Proxy.DataCachePool>.Instance.HasDataCache(string.Format("{0}_{1}", ProxyName, fqaType)))
            {
                // This replaces Data with the cached list, as the network path does.
                Data = FromProtoBuff<GetFqaRes>(GetFqaRes.Parser, QSingleton<TalriRel.Proxy.DataCachePool>.Instance.DataCache(string.Format("{0}_{1}", ProxyName, fqaType)))
                    .Fqas;
                m_FqaType = fqaType;

                // The use count is kept under ProxyName alone, not under the per-type key used
                // above.
                QSingleton<TalriRel.Proxy.DataCachePool>.Instance.AddDataRefCount(ProxyName);
                updateView(Data as RepeatedField<FqaInfo>);
                return;
            }
            this.RequestFQA(fqaType, updateView);

        }

        /// <summary>
        /// 请求数据
        /// </summary>
        /// <param name="fqaType">FAQ类型</param>
        /// <param name="updateView">回调</param>
        private void RequestFQA(int fqaType, Action<RepeatedField<FqaInfo>> updateView)
        {
            // On transport failure or a nonzero Code only a log line is written. In that case
            // updateView is never called, and Data and m_FqaType keep their old values.
            Protocol.MirageProtoRequest.RequestFQA(fqaType, response =>
            {
                if (response.IsSucess)
                {
                    GetFqaRes getFqaRes = FromProtoBuff<GetFqaRes>(GetFqaRes.Parser, response.Text);
                    if (getFqaRes.Code == 0)
                    {
                        Data = getFqaRes.Fqas;
                        m_FqaType = fqaType;
                        QSingleton<TalriRel.Proxy.DataCachePool>.Instance.AddOrUpdateData(string.Format("{0}_{1}", ProxyName, fqaType), response.Text);
                        updateView(Data as RepeatedField<FqaInfo>);
                        Debug.LogFormat("FQA : {0}", SerializeHelper.ToJson<object>(Data));
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}",
                                                     getFqaRes.Code, getFqaRes.Msg);
                    }
                }
                else
                {
                    Debug.LogFormat("FQA error {0}",
                                                 response.Error);
                    return;
                }
            });
            

        }
    }
}
