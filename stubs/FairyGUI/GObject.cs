// Stand-in for FairyGUI's GObject, DisplayObject, Relations and GTweener: plain objects on a tree, no rendering.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public enum RelationType
    {
        Bottom_Bottom,
    }

    public class GObject : EventDispatcher
    {
        public PackageItem packageItem;
        public int sourceHeight;
        internal float scaleX = 1, scaleY = 1, pivotX, pivotY;
        // Display gear from the view, e.g. "c1:0,2": shown only on those pages of the parent's controller.
        internal string m_Gear;
        DisplayObject m_DisplayObject;
        string m_Text, m_Icon;
        bool m_Disposed;

        public GObject()
        {
            name = m_Text = string.Empty;
            visible = enabled = true;
            width = height = sourceHeight = 100;
            relations = new Relations();
            onClick = new EventListener(this);
            onClickLink = new EventListener(this);
            onSizeChanged = new EventListener(this);
        }

        internal string name { get; set; }

        internal GComponent parent { get; set; }

        public bool visible { get; set; }

        public bool enabled { get; set; }

        public float x { get; set; }

        public float y { get; internal set; }

        public float width { get; private set; }

        public float height { get; private set; }

        public Vector3 position
        {
            get { return new Vector3(x, y, 0); }
            set { x = value.x; y = value.y; }
        }

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public virtual string icon
        {
            get { return m_Icon; }
            set { m_Icon = value; }
        }

        public EventListener onClick { get; private set; }

        public EventListener onClickLink { get; private set; }

        public EventListener onSizeChanged { get; private set; }

        public Relations relations { get; private set; }

        public DisplayObject displayObject
        {
            get { return m_DisplayObject ?? (m_DisplayObject = new DisplayObject(this)); }
        }

        public string gameObjectName
        {
            get { return packageItem != null ? packageItem.name : name; }
        }

        public GButton asButton { get { return this as GButton; } }

        public GComponent asCom { get { return this as GComponent; } }

        public GList asList { get { return this as GList; } }

        public GLoader asLoader { get { return this as GLoader; } }

        public GTextField asTextField { get { return this as GTextField; } }

        public GRichTextField asRichTextField { get { return this as GRichTextField; } }

        public GTextInput asTextInput { get { return this as GTextInput; } }

        public void SetPosition(float xv, float yv, float zv)
        {
            // The z argument is ignored in this stub, unlike FairyGUI, where SetPosition also sets
            // the object's z.
            x = xv;
            y = yv;
        }

        // A size change moves the siblings whose bottom follows this object's bottom.
        public void SetSize(float wv, float hv)
        {
            float dy = hv - height;
            if (wv == width && dy == 0) return;
            width = wv;
            height = hv;
            // Only siblings that hold a Bottom_Bottom relation to this object move, by the full
            // height change. Unlike FairyGUI, a child related to its own parent is not moved when
            // the parent resizes.
            if (parent != null && dy != 0)
            {
                foreach (var sibling in parent.m_Children)
                {
                    if (sibling.relations.m_Items.Contains(new KeyValuePair<GObject, RelationType>(this, RelationType.Bottom_Bottom))) sibling.y += dy;
                }
            }
            onSizeChanged.Call();
        }

        public void SetScale(float sx, float sy)
        {
            // Scale and pivot are only stored here, while FairyGUI also applies them to the
            // display object.
            scaleX = sx;
            scaleY = sy;
        }

        public void SetPivot(float px, float py)
        {
            pivotX = px;
            pivotY = py;
        }

        public void Center()
        {
            GObject r = parent ?? (GObject)GRoot.inst;
            x = (r.width - width) / 2;
            y = (r.height - height) / 2;
        }

        public void AddRelation(GObject target, RelationType relationType)
        {
            relations.m_Items.Add(new KeyValuePair<GObject, RelationType>(target, relationType));
        }

        public void RemoveRelation(GObject target, RelationType relationType)
        {
            relations.m_Items.Remove(new KeyValuePair<GObject, RelationType>(target, relationType));
        }

        public GTweener TweenFade(float endValue, float duration)
        {
            // The alpha is set at once and the returned tweener does nothing, unlike FairyGUI,
            // which fades the object over the duration.
            displayObject.alpha = endValue;
            return new GTweener();
        }

        // Leaves the parent and destroys the GameObject, so whatever was tied to it goes too.
        public virtual void Dispose()
        {
            if (m_Disposed) return;
            m_Disposed = true;
            if (parent != null) parent.RemoveChild(this);
            if (m_DisplayObject != null && !ReferenceEquals(m_DisplayObject.m_GameObject, null)) Object.Destroy(m_DisplayObject.m_GameObject);
        }

        // Visible, on a shown page of its gear controller, and its GameObject (if any) active.
        internal bool Showing
        {
            get
            {
                if (!visible || (m_DisplayObject != null && !ReferenceEquals(m_DisplayObject.m_GameObject, null) && !m_DisplayObject.m_GameObject.activeSelf)) return false;
                if (m_Gear == null || parent == null) return true;
                var gear = m_Gear.Split(':');
                var c = parent.GetController(gear[0]);
                return c == null || System.Array.IndexOf(gear[1].Split(','), c.selectedIndex.ToString()) >= 0;
            }
        }

        // What a click does to the object itself before its listeners run (buttons override it).
        internal virtual void OnClick()
        {
        }
    }

    public class DisplayObject
    {
        readonly GObject m_Owner;
        internal GameObject m_GameObject;

        internal DisplayObject(GObject owner)
        {
            m_Owner = owner;
            alpha = 1;
        }

        public float alpha { get; set; }

        public GameObject gameObject
        {
            get
            {
                if (ReferenceEquals(m_GameObject, null))
                {
                    m_GameObject = new GameObject(m_Owner.gameObjectName);
                    // A loader draws its content on a child object.
                    if (m_Owner is GLoader) new GameObject("Image").AddComponent<MeshRenderer>().transform.SetParent(m_GameObject.transform);
                }
                return m_GameObject;
            }
        }
    }

    public class Relations
    {
        internal readonly List<KeyValuePair<GObject, RelationType>> m_Items = new List<KeyValuePair<GObject, RelationType>>();

        public void ClearAll()
        {
            m_Items.Clear();
        }
    }

    public class GTweener
    {
    }
}
