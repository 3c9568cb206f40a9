// Stand-in for FairyGUI's GList and ScrollPane: items laid out in a column (or a row), an item pool per package item, a scroll position.
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void ListItemRenderer(int index, GObject item);

    public class GList : GComponent
    {
        internal readonly List<GObject> m_Pool = new List<GObject>();
        internal string m_DefaultItem;
        internal bool m_Horizontal, m_Loop;
        public ListItemRenderer itemRenderer;

        public GList()
        {
            scrollPane = new ScrollPane(this);
            onClickItem = new EventListener(this);
        }

        public EventListener onClickItem { get; private set; }

        // Makes or reuses that many items and renders each.
        public int numItems
        {
            get { return numChildren; }
            set
            {
                while (numChildren < value) AddItemFromPool();
                while (numChildren > value) RemoveChildToPoolAt(numChildren - 1);
                if (itemRenderer == null) return;
                for (int i = 0; i < value; i++) itemRenderer(i, GetChildAt(i));
            }
        }

        public GObject AddItemFromPool()
        {
            return AddItemFromPool(m_DefaultItem);
        }

        public GObject AddItemFromPool(string url)
        {
            var item = UIPackage.GetItemByURL(url);
            var obj = m_Pool.Find(o => o.packageItem == item);
            if (obj != null) m_Pool.Remove(obj);
            else obj = UIPackage.Create(item);
            return AddChild(obj);
        }

        public void RemoveChildToPool(GObject child)
        {
            RemoveChild(child);
            if (child.parent == null) m_Pool.Add(child);
        }

        public void RemoveChildToPoolAt(int index)
        {
            RemoveChildToPool(GetChildAt(index));
        }

        public void RemoveChildrenToPool()
        {
            while (numChildren > 0) RemoveChildToPoolAt(0);
        }

        // Every item is a child, so a virtual list only loops when scrolled.
        public void SetVirtualAndLoop()
        {
            // FairyGUI also makes the list virtual, so only visible items are children and
            // numItems no longer creates one child per item.
            m_Loop = true;
        }

        public void ScrollToView(int index)
        {
            var child = GetChildAt(index);
            // This stub makes the item's corner the scroll position, clamped unless looping.
            // FairyGUI's ScrollToView moves only as far as needed to bring the item into view.
            if (scrollPane.SetPos(child.x, child.y)) scrollPane.onScroll.Call();
        }

        public int GetFirstChildInView()
        {
            for (int i = 0; i < numChildren; i++)
            {
                var c = GetChildAt(i);
                if (m_Horizontal ? c.x + c.width > scrollPane.posX : c.y + c.height > scrollPane.posY) return i;
            }
            return -1;
        }

        internal override void OnChildrenChanged()
        {
            // Items are stacked with no gaps and no wrapping. FairyGUI's list also applies its
            // line and column gaps and its other layouts.
            float pos = 0;
            foreach (var c in m_Children)
            {
                c.x = m_Horizontal ? pos : 0;
                c.y = m_Horizontal ? 0 : pos;
                pos += m_Horizontal ? c.width : c.height;
            }
        }

        public override void Dispose()
        {
            foreach (var o in m_Pool.ToArray()) o.Dispose();
            if (scrollPane.header != null) scrollPane.header.Dispose();
            if (scrollPane.footer != null) scrollPane.footer.Dispose();
            base.Dispose();
        }
    }

    // The header and footer are components from the view; they stay 0 high until pulled or locked.
    public class ScrollPane : EventDispatcher
    {
        readonly GList m_Owner;
        int m_HeaderLock, m_FooterLock;

        internal ScrollPane(GList owner)
        {
            m_Owner = owner;
            onScroll = new EventListener(this);
            onPullDownRelease = new EventListener(this);
            onPullUpRelease = new EventListener(this);
        }

        public float posX { get; private set; }

        public float posY { get; private set; }

        public GComponent header { get; internal set; }

        public GComponent footer { get; internal set; }

        public EventListener onScroll { get; private set; }

        public EventListener onPullDownRelease { get; private set; }

        public EventListener onPullUpRelease { get; private set; }

        public void LockHeader(int size)
        {
            m_HeaderLock = size;
            if (header != null) header.SetSize(header.width, size);
        }

        public void LockFooter(int size)
        {
            m_FooterLock = size;
            if (footer != null) footer.SetSize(footer.width, size);
        }

        // How far the items (laid out one after another) reach past the view.
        float MaxX { get { var n = m_Owner.numChildren; return n == 0 ? 0 : System.Math.Max(0, m_Owner.GetChildAt(n - 1).x + m_Owner.GetChildAt(n - 1).width - m_Owner.viewWidth); } }

        float MaxY { get { var n = m_Owner.numChildren; return n == 0 ? 0 : System.Math.Max(0, m_Owner.GetChildAt(n - 1).y + m_Owner.GetChildAt(n - 1).height - m_Owner.viewHeight); } }

        internal bool SetPos(float x, float y)
        {
            if (!m_Owner.m_Loop)
            {
                x = System.Math.Min(x, MaxX);
                y = System.Math.Min(y, MaxY);
            }
            if (x == posX && y == posY) return false;
            posX = x;
            posY = y;
            return true;
        }

        // The player's scroll (see FairyCommands).
        internal void Drag(bool down)
        {
            int n = m_Owner.numChildren;
            if (m_Owner.m_Horizontal)
            {
                if (n == 0) return;
                int i = m_Owner.GetFirstChildInView() + (down ? 1 : -1);
                i = m_Owner.m_Loop ? (i + n) % n : System.Math.Max(0, System.Math.Min(i, n - 1));
                SetPos(m_Owner.GetChildAt(i).x, 0);
            }
            else if (down ? posY < MaxY : posY > 0) SetPos(posX, down ? MaxY : 0);
            else
            {
                var bar = down ? footer : header;
                if (bar != null) bar.SetSize(bar.width, bar.sourceHeight * 1.5f);
                (down ? onPullUpRelease : onPullDownRelease).Call();
                if (bar != null) bar.SetSize(bar.width, down ? m_FooterLock : m_HeaderLock);
            }
            onScroll.Call();
        }
    }
}
