/*
 * Base class for model modules, which group data proxies. Subclasses override OnRegister and
 * OnRemove to add and drop their proxies through the protected helpers, which forward to the
 * ModelProxyManager singleton. They may also override the two event-center hooks to register
 * message handlers with AppEventCenter.
 */
using TalriRel.Event;
using QFramework;

namespace TalriRel.Proxy
{
    //业务逻辑处理单元基类
    public class ModelProxy : IModelProxy,IModelEventCenter
    {
        public const string Name = "ModelProxy";

        protected System.Collections.Generic.Dictionary<int, OnProcessMsg> mEventMap = new System.Collections.Generic.Dictionary<int, OnProcessMsg>();

        public ModelProxy(string modelProxyName)
        {
            // A null name falls back to "ModelProxy", so two unnamed modules would share one
            // manager slot.
            ModelProxyName = modelProxyName ?? ModelProxy.Name;
        }
        
        public string ModelProxyName { get; protected set; }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }

        protected void RegisterProxy(IProxy proxy)
        {
            QSingleton<ModelProxyManager>.Instance.RegisterProxy(proxy);
        }

        protected void RemoveProxy(string name)
        {
            QSingleton<ModelProxyManager>.Instance.RemoveProxy(name);
        }


        #region Model模块向AppEventCenter注册/注销其感兴趣的消息
       

        //Model模块向AppCenter注册感兴趣消息
        public virtual void RegisterModelEventCenter(IAppEventCenter appEventCenter)
        {
        }

        //Model模块向AppCenter注销感兴趣消息
        public virtual void UnregisterModelEventCenter(IAppEventCenter appEventCenter)
        {
        }

        #endregion
    }

}
