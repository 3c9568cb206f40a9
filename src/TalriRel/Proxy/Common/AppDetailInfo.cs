/*
 * Caches app details by appId in a dictionary held in Data and fetches missing entries from the
 * server. GetAppDetailInfo answers from the dictionary when it can. Otherwise ReqestAppInfo sends
 * RequestAppDetailInfo, decodes the Base64 protobuf reply as GetAppInfoRes and stores it before
 * notifying the view. The dictionary exists only between OnRegister and OnRemove.
 */
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Protocol;
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalriRel.Proxy.Common
{
    /// <summary>
    /// 应用详情数据缓冲单元
    /// </summary>
    public class AppDetailInfo : Proxy,IAppDetailInfo
	{
        public const string Name = "Common.AppDetailInfo";

        public AppDetailInfo() : base(AppDetailInfo.Name)
        {
        }

        public override void OnRegister()
        {
            // Data is null before this runs, so GetAppDetailInfo may only be called after
            // registration.
            Data = new Dictionary<string, AppInfo>();
        }

        public override void OnRemove()
        {
            (Data as Dictionary<string, AppInfo>).Clear();
            // After the dictionary is cleared, the base OnRemove sets Data to null and lowers this
            // proxy's cache ref count.
            base.OnRemove();
        }

        public void GetAppDetailInfo(string appId, Action<AppInfo> updateView)
        {
            if (updateView == null)
            {
                return;
            }

            if (TranslateData.ContainsKey(appId))
            {
                updateView(TranslateData[appId]);
                return;
            }

            ReqestAppInfo(appId,updateView);
        }

        private Dictionary<string,AppInfo> TranslateData { get { return Data as Dictionary<string, AppInfo>;} }

        private void ReqestAppInfo(string appId, Action<AppInfo> updateView)
        {
            MirageProtoRequest.RequestAppDetailInfo(appId, delegate (RequestResult response)
            {
                // On a transport failure or a nonzero Code, only a log line is written and
                // updateView is not called.
                if (response.IsSucess)
                {
                    GetAppInfoRes res = this.FromProtoBuff(GetAppInfoRes.Parser, response.Text);

                    if (res.Code == 0)
                    {

                        Debug.Log("AppDetailInfo requestResult:" + res.ToJson());

                        // The entry is keyed by the appId in the response but read back by the
                        // requested appId.
                        if (!TranslateData.ContainsKey(res.AppInfo.AppId))
                        {
                            TranslateData.Add(res.AppInfo.AppId, res.AppInfo);
                        }

                        updateView(TranslateData[appId]);
                        
                    }
                    else
                    {
                        Debug.LogFormat("app detail info error !!! appId:{0} errorCode:{1}",appId,res.Code);
                    }

                }
                else
                {
                   Debug.LogFormat("RequestAppDetailInfo error!!!! code :{0} msg:{1}", response.StatusCode, response.Error);
                }
            });
        }
    }

}
