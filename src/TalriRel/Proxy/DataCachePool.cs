/*
 * Singleton store of raw response text by key, with a ref count and a size kept for each key in
 * DataInfo. Proxies use their ProxyName as the key: AppCategorys stores and reads entries, and
 * Proxy.OnRemove lowers the count.
 */
using QFramework;
using System.Collections.Generic;
using UnityEngine;

namespace TalriRel.Proxy
{
    public class DataCachePool : QSingleton<DataCachePool>
    {
        Dictionary<string, string> m_DataMap = new Dictionary<string, string>();

        Dictionary<string, DataInfo> m_DataInfoMap = new Dictionary<string, DataInfo>();

        private DataCachePool() { }

        public void AddDataRefCount(string key)
        {
            // Missing keys are ignored, so counting starts only after AddOrUpdateData.
            if (m_DataInfoMap.ContainsKey(key))
            {
                m_DataInfoMap[key].RefCount += 1;
                Debug.LogFormat("dataRefCount key:{0} count:{1}", key, m_DataInfoMap[key].RefCount);
            }
        }

        public void ReduceDataRefCount(string key)
        {
            if (m_DataInfoMap.ContainsKey(key))
            {
                // The count never drops below zero; at 0, a further reduce leaves it at 0.
                m_DataInfoMap[key].RefCount = Mathf.Max(0, m_DataInfoMap[key].RefCount-1);
                Debug.LogFormat("dataRefCount key:{0} count:{1}", key, m_DataInfoMap[key].RefCount);
            }
        }

        public void AddOrUpdateData(string key, string data)
        {
            m_DataMap[key] = data;
            
            if (!m_DataInfoMap.ContainsKey(key))
            {
                // A first store starts at RefCount 1, and an update keeps the existing count.
                m_DataInfoMap.Add(key, new DataInfo() { RefCount = 1 });
            }

            // Size is the string's character count, for example 8 for an 8-character Base64 text.
            m_DataInfoMap[key].Size = data.Length;
        }

        public bool HasDataCache(string key)
        {
            return m_DataMap.ContainsKey(key);
        }

        public string DataCache(string key)
        {
            return HasDataCache(key)? m_DataMap[key]:string.Empty;
        }
    }
}
