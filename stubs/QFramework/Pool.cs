// Stand-in for the QFramework library's object pool.
using System.Collections.Generic;

namespace QFramework
{
    public interface IPoolable
    {
        void OnRecycled();

        bool IsRecycled { get; set; }
    }

    public class SafeObjectPool<T> where T : IPoolable, new()
    {
        readonly Stack<T> m_Cache = new Stack<T>();

        public static SafeObjectPool<T> Instance { get; } = new SafeObjectPool<T>();

        public int MaxCacheCount { get; set; } = 10;

        public T Allocate()
        {
            var obj = m_Cache.Count > 0 ? m_Cache.Pop() : new T();
            obj.IsRecycled = false;
            return obj;
        }

        // IsRecycled is set before OnRecycled: true when the object is kept in the cache, false
        // when the cache is full and the object is let go.
        public bool Recycle(T obj)
        {
            if (obj == null || obj.IsRecycled) return false;
            var keep = m_Cache.Count < MaxCacheCount;
            obj.IsRecycled = keep;
            obj.OnRecycled();
            if (keep) m_Cache.Push(obj);
            return keep;
        }
    }
}
