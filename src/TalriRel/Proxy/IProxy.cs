/*
 * Two registration contracts: a named proxy that carries a data object, and a named model proxy
 * that also attaches to event centers.
 */
using TalriRel.Event;

namespace TalriRel.Proxy
{
    public interface IProxy
    {
        string ProxyName { get; }
        object Data { get; set; }
        void OnRegister();
        void OnRemove();
    }

    public interface IModelProxy : IModelEventCenter
    {
        string ModelProxyName { get; }
        void OnRegister();
        void OnRemove();
    }
}
