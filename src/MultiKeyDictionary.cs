/*
 * Two-level dictionary: the indexer adds an empty inner dictionary for an unknown first key, while
 * the two-key ContainsKey only reads.
 */
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    public MultiKeyDictionary()
    {
    }

    // 取值时若不存在则自动创建内层字典
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
            {
                Add(key, new Dictionary<T2, T3>());
            }
            TryGetValue(key, out Dictionary<T2, T3> innerDict);
            return innerDict;
        }
    }

    public bool ContainsKey(T1 key1, T2 key2)
    {
        // A missing key1 leaves dict2 null, so the result is false.
        TryGetValue(key1, out Dictionary<T2, T3> dict2);
        if (dict2 == null)
        {
            return false;
        }
        return dict2.ContainsKey(key2);
    }
}
