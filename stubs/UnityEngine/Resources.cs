// Stand-in for UnityEngine.Resources: the project ships no prefabs, so a prefab loads as an empty GameObject.
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var prefab = new GameObject(Path.GetFileName(path));
            // A prefab is an asset, not part of the running scene.
            PlayerLoop.Objects.Remove(prefab);
            return prefab as T;
        }
    }
}
