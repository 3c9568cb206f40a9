// Stand-in for the QFramework library's resource kit: the asset table built from the project's QAssetBundle
// constants, and a loader whose bundles hold the package description files shipped in UI/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace QFramework
{
    public static class ResMgr
    {
        public static void Init()
        {
            AssetDataTable.Instance.Build();
        }
    }

    public class AssetData
    {
        public string OwnerBundleName { get; internal set; }
    }

    public class AssetDataTable
    {
        readonly Dictionary<string, AssetData> m_Assets = new Dictionary<string, AssetData>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, List<string>> m_Bundles = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public static AssetDataTable Instance { get; } = new AssetDataTable();

        // Each class of namespace QAssetBundle is a bundle: its const BundleName and the asset
        // names in its other const strings.
        internal void Build()
        {
            if (m_Bundles.Count > 0) return;
            var types = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => a.GetTypes()).Where(t => t.Namespace == "QAssetBundle");
            foreach (var type in types)
            {
                var consts = type.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.IsLiteral && f.FieldType == typeof(string)).ToList();
                var bundle = consts.FirstOrDefault(f => f.Name == "BundleName");
                if (bundle == null) continue;
                var name = (string)bundle.GetRawConstantValue();
                var assets = consts.Where(f => f != bundle).Select(f => (string)f.GetRawConstantValue()).ToList();
                m_Bundles[name] = assets;
                foreach (var asset in assets) m_Assets[asset] = new AssetData { OwnerBundleName = name };
            }
        }

        public AssetData GetAssetData(string name)
        {
            AssetData data;
            m_Assets.TryGetValue(name, out data);
            return data;
        }

        internal List<string> GetBundleAssets(string bundleName)
        {
            List<string> assets;
            m_Bundles.TryGetValue(bundleName, out assets);
            return assets;
        }
    }

    public class ResLoader
    {
        readonly Dictionary<string, AssetBundle> m_Bundles = new Dictionary<string, AssetBundle>();

        public static ResLoader Allocate()
        {
            return new ResLoader();
        }

        // A bundle's assets are the files UI/<asset>.xml beside the app, matched without case.
        public T LoadSync<T>(string bundleName) where T : Object
        {
            AssetBundle bundle;
            if (!m_Bundles.TryGetValue(bundleName, out bundle))
            {
                var assets = AssetDataTable.Instance.GetBundleAssets(bundleName);
                if (assets == null)
                {
                    Debug.LogErrorFormat("ResLoader: no bundle {0}", bundleName);
                    return null;
                }
                var dir = Path.Combine(AppContext.BaseDirectory, "UI");
                var files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml") : new string[0];
                bundle = new AssetBundle { name = bundleName };
                foreach (var asset in assets)
                {
                    var file = files.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), asset, StringComparison.OrdinalIgnoreCase));
                    if (file != null) bundle.Assets[asset] = File.ReadAllText(file);
                }
                m_Bundles.Add(bundleName, bundle);
            }
            return bundle as T;
        }

        public void ReleaseRes(string bundleName)
        {
            m_Bundles.Remove(bundleName);
        }

        public void ReleaseAllRes()
        {
            m_Bundles.Clear();
        }
    }
}
