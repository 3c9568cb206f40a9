/*
 * Singleton registry of data proxies and model modules, each kept in a map by name. Registering
 * stores the object before calling its OnRegister, and removing calls OnRemove before dropping the
 * entry. Model modules are also linked to and unlinked from AppEventCenter.
 */
using QFramework;
using TalriRel.Event;
using System.Collections.Generic;

namespace TalriRel.Proxy
{
    //Model模块管理器，Model模块间的通信
    public class ModelProxyManager : QSingleton<ModelProxyManager>
    {
        Dictionary<string, IProxy> m_ProxyMap = new Dictionary<string, IProxy>();

        //用于Model模块间通信
        Dictionary<string, IModelProxy> m_ModelProxyMap = new Dictionary<string, IModelProxy>();

        private ModelProxyManager() { }

        #region IProxy

        public virtual void RegisterProxy(IProxy proxy)
        {
            // A proxy with an existing name replaces the old one, and the old proxy's OnRemove is
            // not called.
            m_ProxyMap[proxy.ProxyName] = proxy;

            proxy.OnRegister();
        }

        public virtual void RemoveProxy(string proxyName)
        {
            if (!m_ProxyMap.ContainsKey(proxyName))
            {
                return;
            }
            // OnRemove runs while the entry is still in the map.
            m_ProxyMap[proxyName].OnRemove();
            m_ProxyMap.Remove(proxyName);
        }
        
        public virtual bool HasProxy(string proxyName)
        {
            return m_ProxyMap.ContainsKey(proxyName);
        }
        
        public virtual IProxy RetrieveProxy(string proxyName)
        {
            IProxy proxy = null;

            return m_ProxyMap.TryGetValue(proxyName, out proxy) ? proxy : null;
        }

        #endregion

        //注册ModelProxy
        public void RegisterModelProxy(IModelProxy modelProxy)
        {
            m_ModelProxyMap[modelProxy.ModelProxyName] = modelProxy;

            // The module's OnRegister, which registers its proxies, runs before the module is
            // linked to AppEventCenter.
            modelProxy.OnRegister();

            //向AppEventCenter模块注册
            AppEventCenter.Instance.RegisterModelEventCenter(modelProxy);
        }

        //移除ModelProxy
        public void RemovModelProxy(string name)
        {
            if (!m_ModelProxyMap.ContainsKey(name))
            {
                return;
            }
            // Removal runs in reverse order: unlink from AppEventCenter, run OnRemove, then drop
            // the entry.
            AppEventCenter.Instance.UnregisterModelEventCenter(m_ModelProxyMap[name]);

            m_ModelProxyMap[name].OnRemove();
            m_ModelProxyMap.Remove(name);
        }

        //判断是否注册过ModelProxy
        public bool HasModelProxy(string name)
        {
            return m_ModelProxyMap.ContainsKey(name);
        }

    }
}
