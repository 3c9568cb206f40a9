// Stand-in for UnityEngine.Object: the base of engine objects, with destroyed-object null checks.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;

        public string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return PlayerLoop.Objects.SelectMany(o => o.Components).OfType<T>().FirstOrDefault(c => !c.m_Destroyed);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            var go = original as GameObject;
            // Unlike Unity, which clones, anything but a GameObject comes back as itself, and a
            // GameObject as a new one made from its name alone.
            return go == null ? original : new GameObject(go.name) as T;
        }

        // As in the engine, the object goes at the end of the current frame.
        public static void Destroy(Object obj)
        {
            PlayerLoop.DestroyAtFrameEnd(obj);
        }

        internal void DestroyNow()
        {
            if (this is GameObject) ((GameObject)this).DestroyObject();
            else if (this is Component) ((Component)this).DestroyComponent();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_Destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_Destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object ? this == (Object)other : other == null && m_Destroyed;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }
    }
}
