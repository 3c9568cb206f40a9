// Stand-in for the QFramework library's singletons: plain, MonoBehaviour and property-style.
using System;
using UnityEngine;

namespace QFramework
{
    public interface ISingleton
    {
        void OnSingletonInit();
    }

    public abstract class QSingleton<T> : ISingleton where T : QSingleton<T>
    {
        static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    // Any parameterless constructor, public or not, is used here; QFramework's own
                    // singleton creator looks only for a non-public one and throws when there is
                    // none.
                    mInstance = (T)Activator.CreateInstance(typeof(T), true);
                    mInstance.OnSingletonInit();
                }
                return mInstance;
            }
        }

        public virtual void Dispose()
        {
            mInstance = null;
        }

        public virtual void OnSingletonInit()
        {
        }
    }

    public abstract class QMonoSingleton<T> : MonoBehaviour, ISingleton where T : QMonoSingleton<T>
    {
        static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = FindObjectOfType<T>();
                    if (mInstance == null) mInstance = new GameObject(typeof(T).Name).AddComponent<T>();
                    mInstance.OnSingletonInit();
                }
                return mInstance;
            }
        }

        public virtual void OnSingletonInit()
        {
        }

        protected virtual void OnDestroy()
        {
            mInstance = null;
        }
    }

    public static class QMonoSingletonProperty<T> where T : MonoBehaviour, ISingleton
    {
        static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    var path = (QMonoSingletonPath)Attribute.GetCustomAttribute(typeof(T), typeof(QMonoSingletonPath));
                    Transform parent = null;
                    GameObject go = null;
                    foreach (var segment in (path == null ? typeof(T).Name : path.PathInHierarchy).Split('/'))
                    {
                        go = new GameObject(segment);
                        go.transform.SetParent(parent);
                        parent = go.transform;
                    }
                    mInstance = go.AddComponent<T>();
                    mInstance.OnSingletonInit();
                }
                return mInstance;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class QMonoSingletonPath : Attribute
    {
        public QMonoSingletonPath(string pathInHierarchy)
        {
            PathInHierarchy = pathInHierarchy;
        }

        internal string PathInHierarchy { get; private set; }
    }
}
