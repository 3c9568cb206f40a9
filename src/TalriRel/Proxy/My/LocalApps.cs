/*
 * Builds app cards for the packages installed on the device. Package names come from the
 * LocalAppsAdaptor singleton. Names that already have a card in Data are removed, and only the
 * rest are sent to the server, whose cards are appended to Data. Nothing in this code removes
 * cards, so the list only grows while the proxy is registered.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using TalriRel.Protocol;
using QFramework;
using UnityEngine;

namespace TalriRel.Proxy.My
{
    public class LocalApps : Proxy,ILocalApps
    {
        public new const string Name = "My.LocalApps";
        public LocalApps() : base(Name)
        {
        }

        public override void OnRegister()
        {
            base.OnRegister();
            
            Data = new RepeatedField<AppCard>();
        }

        public void GetLoacalApps(Action<RepeatedField<AppCard>> updateView)
        {
            if (updateView == null) return;
            
            // Copies the list, so filtering does not change the adaptor's stored package names.
            List<string> localApps = new List<string>(QSingleton<LocalAppsAdaptor>.Instance.LocalAppsPkg);
            
            // With no installed packages the method returns without calling updateView, even if
            // Data still holds cards.
            if (localApps.Count == 0) return;
            
            FilteringAlreadyExistsAppCards(localApps);
            
            // Example: installed "a" and "b" with cards for both gives the current list and no
            // request. A card only for "a" sends a request for "b" alone.
            if (localApps.Count == 0)
            {
                updateView(Data as RepeatedField<AppCard>);
                return;
            }
            
            MirageProtoRequest.RequestLocalApps(localApps, response =>
            {
                if (response.IsSucess)
                {
                   
                    GetAppByPkgRes getAppByPkgRes = this.FromProtoBuff<GetAppByPkgRes>(GetAppByPkgRes.Parser, response.Text);
                    
                    if (getAppByPkgRes.Code == 0)
                    {
                        
                        (Data as RepeatedField<AppCard>).AddRange(getAppByPkgRes.Apps);
                 
                        // The view gets the whole list, including cards from earlier calls.
                        updateView(Data as RepeatedField<AppCard>);
                        
                        Debug.LogFormat("MyGames : {0}", SerializeHelper.ToJson(Data));
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}", getAppByPkgRes.Code, getAppByPkgRes.Msg);
                    }
                }
                else
                {
                    // Transport failures are only logged, so the view keeps its previous state.
                    Debug.LogFormat("Banner error {0}", response.Error);
                }
            });
        }

        /// <summary>
        /// Drops packages whose name equals the PackageName of a held card; the match is exact and
        /// case-sensitive.
        /// </summary>
        void FilteringAlreadyExistsAppCards(List<string> localApps)
        {
            if ((Data as RepeatedField<AppCard>).Count == 0) return;

            // The cards are copied to an array so the predicate can search them. Each package
            // scans every card, so the cost is packages × cards.
            AppCard[] appCards = new AppCard[(Data as RepeatedField<AppCard>).Count];
            (Data as RepeatedField<AppCard>).CopyTo(appCards, 0);
            
            localApps.RemoveAll(x =>
            {
                return Array.Exists(appCards, y => y.PackageName.Equals(x));
            });
        }
    }
}
