// Stand-in for UnityEngine.Events: a listener list invoked in the order added.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction m_Calls;

        public void AddListener(UnityAction call)
        {
            m_Calls += call;
        }

        internal void Invoke()
        {
            if (m_Calls != null) m_Calls();
        }
    }
}
