// Stand-in for FairyGUI's GComponent, Controller, GRoot, UIContentScaler and Window: containers of child objects and page controllers.
using System.Collections.Generic;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        internal readonly List<GObject> m_Children = new List<GObject>();
        internal readonly List<Controller> m_Controllers = new List<Controller>();

        public int numChildren { get { return m_Children.Count; } }

        public bool fairyBatching { get; set; }

        public ScrollPane scrollPane { get; internal set; }

        /// <summary>
        /// This stub gives the full width. FairyGUI's viewWidth leaves out the margins and, when
        /// there is a scroll pane, the scroll bars.
        /// </summary>
        public float viewWidth { get { return width; } }

        public float viewHeight { get { return height; } }

        public GObject AddChild(GObject child)
        {
            if (child.parent != null) child.parent.RemoveChild(child);
            m_Children.Add(child);
            child.parent = this;
            OnChildrenChanged();
            return child;
        }

        internal void RemoveChild(GObject child)
        {
            if (!m_Children.Remove(child)) return;
            child.parent = null;
            OnChildrenChanged();
        }

        public void RemoveChildren()
        {
            while (m_Children.Count > 0) RemoveChild(m_Children[m_Children.Count - 1]);
        }

        public GObject GetChild(string name)
        {
            return m_Children.Find(c => c.name == name);
        }

        public GObject GetChildAt(int index)
        {
            return m_Children[index];
        }

        public int GetChildIndex(GObject child)
        {
            return m_Children.IndexOf(child);
        }

        public void SetChildIndex(GObject child, int index)
        {
            // This stub ignores an object that is not a child, whereas FairyGUI's SetChildIndex
            // throws for it.
            if (!m_Children.Remove(child)) return;
            m_Children.Insert(System.Math.Max(0, System.Math.Min(index, m_Children.Count)), child);
            OnChildrenChanged();
        }

        public Controller GetController(string name)
        {
            return m_Controllers.Find(c => c.name == name);
        }

        public override void Dispose()
        {
            foreach (var child in m_Children.ToArray()) child.Dispose();
            base.Dispose();
        }

        internal virtual void OnChildrenChanged()
        {
        }
    }

    public class Controller : EventDispatcher
    {
        int m_SelectedIndex;

        internal Controller(string name, int pageCount)
        {
            this.name = name;
            this.pageCount = pageCount;
            onChanged = new EventListener(this);
        }

        internal string name { get; private set; }

        internal int pageCount { get; private set; }

        public EventListener onChanged { get; private set; }

        // Setting a new page fires onChanged; SetSelectedIndex changes it silently.
        public int selectedIndex
        {
            get { return m_SelectedIndex; }
            set
            {
                if (value == m_SelectedIndex) return;
                SetSelectedIndex(value);
                onChanged.Call();
            }
        }

        public void SetSelectedIndex(int value)
        {
            // This stub also rejects -1. FairyGUI accepts -1 to mean no page and throws only above
            // the last page.
            if (value < 0 || value >= pageCount) throw new System.ArgumentOutOfRangeException("value", "controller " + name + " has " + pageCount + " pages");
            m_SelectedIndex = value;
        }
    }

    public class GRoot : GComponent
    {
        static GRoot s_Inst;

        GRoot()
        {
            name = "GRoot";
            // The size is fixed in this stub, whereas FairyGUI's root takes the screen size.
            SetSize(1080, 1920);
        }

        public static GRoot inst { get { return s_Inst ?? (s_Inst = new GRoot()); } }

        // The root takes the design size.
        public void SetContentScaleFactor(int designResolutionX, int designResolutionY, UIContentScaler.ScreenMatchMode screenMatchMode)
        {
            SetSize(designResolutionX, designResolutionY);
        }
    }

    public class UIContentScaler
    {
        public enum ScreenMatchMode
        {
            MatchWidthOrHeight,
            MatchHeight,
        }
    }

    public class Window : GComponent
    {
        GComponent m_ContentPane;
        bool m_Inited;

        public GComponent contentPane
        {
            get { return m_ContentPane; }
            set
            {
                if (m_ContentPane != null) RemoveChild(m_ContentPane);
                m_ContentPane = value;
                AddChild(value);
                SetSize(value.width, value.height);
            }
        }

        // Puts the window on top of the root; the first show runs OnInit.
        internal void Show()
        {
            GRoot.inst.AddChild(this);
            if (!m_Inited)
            {
                m_Inited = true;
                OnInit();
            }
            OnShown();
        }

        protected virtual void OnInit()
        {
        }

        protected virtual void OnShown()
        {
        }
    }
}
