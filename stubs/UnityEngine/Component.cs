// Stand-in for UnityEngine.Component, Behaviour and Transform.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal void DestroyComponent()
        {
            if (m_Destroyed) return;
            PlayerLoop.Invoke(this, "OnDestroy");
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        internal bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> Children = new List<Transform>();

        internal Transform parent { get; private set; }

        internal Vector3 localPosition { get; set; }

        public Transform GetChild(int index)
        {
            return Children[index];
        }

        internal void SetParent(Transform newParent)
        {
            // Unity's SetParent keeps the world position by recomputing the local one; this stub
            // leaves localPosition unchanged.
            if (parent != null) parent.Children.Remove(this);
            parent = newParent;
            if (parent != null) parent.Children.Add(this);
        }
    }
}
