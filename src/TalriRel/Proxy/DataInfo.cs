/*
 * Per-key bookkeeping for DataCachePool: a reference count and the cached text's length.
 */
namespace TalriRel.Proxy
{
    public class DataInfo
    {
        public int RefCount;

        public long Size;
    }
}
