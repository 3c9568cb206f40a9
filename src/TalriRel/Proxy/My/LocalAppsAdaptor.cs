/*
 * Reads the list of installed packages from an Android Java plugin. On singleton init it gets the
 * current activity from Unity's player class and a handle to the plugin class. GetLocalAppPkg
 * passes the activity to the plugin, which returns one comma-separated string, and stores the
 * split names. LocalAppsPkg and IsInstalled read only that stored list, so they stay empty until
 * GetLocalAppPkg has succeeded at least once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using QFramework;

namespace TalriRel.Proxy.My
{
    public class LocalAppsAdaptor : QSingleton<LocalAppsAdaptor>
    {
        private AndroidJavaClass m_MirageApps;
        private AndroidJavaObject m_CurrentActivity;
        /// <summary>
        /// Empty until GetLocalAppPkg gets a non-empty answer.
        /// </summary>
        private List<string> m_LocalApps = new List<string>();

        private LocalAppsAdaptor()
        {

        }
        
        public override void OnSingletonInit()
        {
            Debug.Log("LocalAppsAdaptor OnSingletonInit");
            // The Java handles are created only once. Later init calls keep the existing ones.
            if (m_MirageApps == null)
            {
                AndroidJavaClass uPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                m_CurrentActivity = uPlayer.GetStatic<AndroidJavaObject>("currentActivity");

                m_MirageApps = new AndroidJavaClass("com.telvetra.mirageappinfo.MirageAppInfo");
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so callers that change it change the
        /// adaptor's state.
        /// </summary>
        public List<string> LocalAppsPkg => m_LocalApps;
       
        public bool IsInstalled(string pkgName)
        {
            // The match is exact against the stored names.
            return m_LocalApps.Contains(pkgName);
        }
        
        public void GetLocalAppPkg()
        {
            if (m_MirageApps == null)
            {
                Debug.LogError("[LocalAppsAdaptor] the mirageappinfo plugin error!!!");
                return;
            }

            if (m_CurrentActivity == null)
            {
                Debug.LogError("[LocalAppsAdaptor] the current activity error!!!");
                return;
            }

            string localApps = m_MirageApps.CallStatic<string>("GetSupportMirageAppList", m_CurrentActivity);

            Debug.LogFormat("[LocalAppsAdaptor] loacal apps:{0}", localApps);

            // A null or empty answer keeps the previous list instead of clearing it.
            if (string.IsNullOrEmpty(localApps)) return;
            
            m_LocalApps.Clear();
            // The old list is cleared first, so the result always matches the latest non-empty
            // answer, split on commas.
            m_LocalApps.AddRange(localApps.SplitAndTrim(','));
        }
    }
}
