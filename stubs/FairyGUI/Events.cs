// Stand-in for FairyGUI's events: listeners with zero- and one-argument callbacks, fired by the object model and the player.
namespace FairyGUI
{
    public delegate void EventCallback0();

    public delegate void EventCallback1(EventContext context);

    /// <summary>
    /// This class is empty here, while FairyGUI's EventDispatcher has methods to add, remove and
    /// dispatch listeners by event type.
    /// </summary>
    public class EventDispatcher
    {
    }

    public class EventContext
    {
        public EventDispatcher sender { get; internal set; }

        public object data;
    }

    public class EventListener
    {
        readonly EventDispatcher m_Owner;
        EventCallback0 m_Callback0;
        EventCallback1 m_Callback1;

        internal EventListener(EventDispatcher owner)
        {
            m_Owner = owner;
        }

        // A callback added twice is still called once.
        public void Add(EventCallback0 callback)
        {
            m_Callback0 -= callback;
            m_Callback0 += callback;
        }

        public void Add(EventCallback1 callback)
        {
            m_Callback1 -= callback;
            m_Callback1 += callback;
        }

        public void Remove(EventCallback0 callback)
        {
            m_Callback0 -= callback;
        }

        public void Set(EventCallback0 callback)
        {
            m_Callback1 = null;
            m_Callback0 = callback;
        }

        internal void Call(object data = null)
        {
            if (m_Callback1 != null) m_Callback1(new EventContext { sender = m_Owner, data = data });
            if (m_Callback0 != null) m_Callback0();
        }
    }
}
