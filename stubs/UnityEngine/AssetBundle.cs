// Stand-in for UnityEngine.AssetBundle: the text assets a bundle holds, by asset name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        internal readonly Dictionary<string, string> Assets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
