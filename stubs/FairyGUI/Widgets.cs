// Stand-in for FairyGUI's GButton, text fields, input, GLoader and NTexture.
using UnityEngine;

namespace FairyGUI
{
    public enum AlignType
    {
        Center,
    }

    public enum VertAlignType
    {
        Middle,
    }

    public enum FillType
    {
        ScaleFree,
    }

    public class GButton : GComponent
    {
        // From the view: "check" toggles selected on click, "radio" selects; a page action "c1:1" moves
        // the parent's controller c1 to page 1 on click.
        internal string m_Mode, m_Page;
        bool m_Selected;

        // The title and icon live in the children named "title" and "icon" when the button has them.
        public string title
        {
            get { var t = GetChild("title"); return t != null ? t.text : base.text; }
            set { var t = GetChild("title"); if (t != null) t.text = value; else base.text = value; }
        }

        public override string text
        {
            get { return title; }
            set { title = value; }
        }

        public override string icon
        {
            get { var i = GetChild("icon"); return i != null ? i.icon : base.icon; }
            set { var i = GetChild("icon"); if (i != null) i.icon = value; else base.icon = value; }
        }

        // A button with a controller "button" is selected on its page 1.
        public bool selected
        {
            get { var c = GetController("button"); return c != null ? c.selectedIndex == 1 : m_Selected; }
            internal set { var c = GetController("button"); if (c != null) c.selectedIndex = value ? 1 : 0; else m_Selected = value; }
        }

        internal override void OnClick()
        {
            if (m_Mode == "check") selected = !selected;
            else if (m_Mode == "radio") selected = true;
            if (m_Page != null && parent != null)
            {
                var page = m_Page.Split(':');
                parent.GetController(page[0]).selectedIndex = int.Parse(page[1]);
            }
        }
    }

    public class GTextField : GObject
    {
    }

    // A link is written [url=DATA]words[/url]; clicking it hands DATA to onClickLink.
    public class GRichTextField : GTextField
    {
    }

    public class GTextInput : GTextField
    {
        public GTextInput()
        {
            inputTextField = new InputTextField();
            onChanged = new EventListener(this);
        }

        public InputTextField inputTextField { get; private set; }

        public EventListener onChanged { get; private set; }
    }

    public class InputTextField
    {
        public bool displayAsPassword { get; set; }
    }

    // Its url is the icon.
    public class GLoader : GObject
    {
        public NTexture texture { get; set; }

        public Material material { get; set; }

        public FillType fill { get; set; }

        public AlignType align { get; set; }

        public VertAlignType verticalAlign { get; set; }
    }

    public class NTexture
    {
        static NTexture s_Empty;

        public NTexture(Texture texture)
        {
            nativeTexture = texture;
        }

        public static NTexture Empty { get { return s_Empty ?? (s_Empty = new NTexture(new Texture2D(2, 2))); } }

        public Texture nativeTexture { get; private set; }
    }
}
