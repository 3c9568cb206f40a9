/*
 * Base class for data proxies. It holds a name that keys both ModelProxyManager and DataCachePool,
 * an untyped Data slot, and helpers that read and write protobuf messages as Base64 text.
 */
using Google.Protobuf;
using QFramework;

namespace TalriRel.Proxy
{
    //数据模块基类
    public class Proxy : IProxy
    {
        public static string Name = "proxy";

        public Proxy(string proxyName, object data = null)
        {
            ProxyName = proxyName ?? Proxy.Name;
            Data = data;
        }

        public string ProxyName { get; protected set; }

        public object Data { get; set; }

        public virtual void OnRegister() { }

        public virtual void OnRemove()
        {
            Data = null;

            // Lowers this proxy's DataCachePool count; a name with no cache entry is left alone.
            QSingleton<DataCachePool>.Instance.ReduceDataRefCount(ProxyName);
        }

        protected T FromProtoBuff<T>(MessageParser<T> parser, string data) where T : IMessage<T>
        {
            // The text must be Base64, because it is decoded to bytes before the parser reads
            // them.
            return parser.ParseFrom(Google.Protobuf.ByteString.FromBase64(data));
        }

        /// <summary>
        /// The Base64 text of the message, the form FromProtoBuff reads.
        /// </summary>
        protected string ToProtoBuff<T>(T message) where T : IMessage<T>
        {
            return message.ToByteString().ToBase64();
        }
    }

}
