/*
 * Loads the current user's games into Data as a RepeatedField. It checks memory first, then the
 * raw reply stored in DataCachePool under ProxyName, then the server. A pool hit is parsed as
 * GetMyGamesRes, and its Apps list becomes Data. A server success replaces the held list and
 * refreshes the pool, so later registrations can start from the pool. Every path that finds data
 * calls updateView once.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Protocol;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.My
{
    public class MyGames : Proxy,IMyGames
    {
        public new const string Name = "My.MyGames";
        
        public MyGames() : base(Name)
        {
            
        }

        public override void OnRegister()
        {
            base.OnRegister();
            
            Data = new RepeatedField<AppCard>();
        }
        
        
        public void GetMyGames(Action<RepeatedField<AppCard>> updateView)
        {
            if (updateView == null)
            {
                return;
            }
            
            // An empty list counts as not loaded, so a user with no games causes a pool read or
            // request on every call.
            if ((Data as RepeatedField<AppCard>).Count > 0)
            {
                updateView(Data as RepeatedField<AppCard>);
            }
            else
            {
                if (QFramework.QSingleton<DataCachePool>.Instance.HasDataCache(ProxyName))
                {
                    // Data is replaced by the Apps field of the parsed cached reply. The pool's
                    // reference count for the key is raised on each such read.
                    Data = this.FromProtoBuff<GetMyGamesRes>(GetMyGamesRes.Parser, QFramework.QSingleton<DataCachePool>.Instance.DataCache(ProxyName)).Apps;
                    QFramework.QSingleton<DataCachePool>.Instance.AddDataRefCount(ProxyName);
                    updateView(Data as RepeatedField<AppCard>);
                }
                else
                {
                    RequestMyGames(updateView);
                }
            }
        }
        
        /// <summary>
        /// Public so callers can fetch directly; each success replaces the list in Data.
        /// </summary>
        public void RequestMyGames(Action<RepeatedField<AppCard>> updateView)
        {
            // The signed-in user's games; with nobody signed in, those of the built-in user.
            IProxy login = QFramework.QSingleton<ModelProxyManager>.Instance.RetrieveProxy(Account.Login.Name);
            // The fallback id is also used when no Login proxy is registered, not only when nobody
            // is signed in.
            string userId = login != null && (login as Account.Login).IsLogon ? (login as Account.Login).GetUserInfo().userId : "10000000001";
            MirageProtoRequest.RequestMyGames(userId, response =>
            {
                if (response.IsSucess)
                {
                   
                    GetMyGamesRes getMyGamesRes = this.FromProtoBuff<GetMyGamesRes>(GetMyGamesRes.Parser, response.Text);
                    
                    // Unlike LocalApps, a successful reply replaces the list instead of appending
                    // to it.
                    if (getMyGamesRes.Code == 0)
                    {
                        
                        (Data as RepeatedField<AppCard>).Clear();
                        (Data as RepeatedField<AppCard>).AddRange(getMyGamesRes.Apps);
                        // The latest raw reply is cached.
                        QFramework.QSingleton<DataCachePool>.Instance.AddOrUpdateData(ProxyName, response.Text);
                        updateView(Data as RepeatedField<AppCard>);
                        
                        Debug.LogFormat("MyGames : {0}", SerializeHelper.ToJson(Data));
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}", getMyGamesRes.Code, getMyGamesRes.Msg);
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
