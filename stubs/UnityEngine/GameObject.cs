// Stand-in for UnityEngine.GameObject: holds components and runs their lifecycle on the frame loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        bool m_Active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.Objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        internal bool activeSelf { get { return m_Active; } }

        internal bool activeInHierarchy
        {
            get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(System.Type type)
        {
            return AddComponent(type, null);
        }

        // beforeAwake fills the component first, as a scene's saved fields are.
        internal Component AddComponent(System.Type type, System.Action<Component> beforeAwake)
        {
            var c = (Component)System.Activator.CreateInstance(type, true);
            c.name = name;
            c.gameObject = this;
            Components.Add(c);
            if (beforeAwake != null) beforeAwake(c);
            // Awake runs at once even if the object is inactive; Unity defers it until the
            // GameObject is first active.
            PlayerLoop.Invoke(c, "Awake");
            return c;
        }

        public T GetComponent<T>()
        {
            return Components.Where(c => !c.m_Destroyed).OfType<T>().FirstOrDefault();
        }

        internal T GetComponentInChildren<T>()
        {
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.Children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; Unity also calls OnEnable or OnDisable on the object's
            // enabled behaviours.
            m_Active = value;
        }

        internal void DestroyObject()
        {
            if (m_Destroyed) return;
            foreach (var child in transform.Children.ToList()) child.gameObject.DestroyObject();
            foreach (var c in Components.ToList()) c.DestroyComponent();
            m_Destroyed = true;
            transform.SetParent(null);
            PlayerLoop.Objects.Remove(this);
        }
    }
}
