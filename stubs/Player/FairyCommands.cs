// The player's FairyGUI commands: show the object tree, tap, type into, and scroll objects by path.
// show: a line per shown object: PATH TYPE [title="..."|text="..."] [icon="..."|url="..."] [texture=WxH] [selected]
// [password] [disabled] [alpha=A] [CONTROLLER=PAGE ...] [items=N] [pos=X,Y].
// A path is the names from GRoot down joined by '/', e.g. "HomePage_Main_Home/CommonContent/Bottom_home/discovery".
// A panel's top object has its component's name. A list's items go by their child index ("list_Tag/0/title"), as does
// a child whose name is empty or taken by an earlier shown sibling. A window's content pane stands right under GRoot
// ("WindowA/n6/0"). A list's header or footer, while pulled or locked, is "<list>/header" or "<list>/footer".
// Only shown objects (visible, GameObject active, on a page their gear shows) are listed and matched.
// tap: a rich text with a [url=DATA] link fires onClickLink with DATA; then, from the object up to GRoot, each object
// does its own click (a button's check/radio toggle and page action), its list's onClickItem fires, then its onClick.
// A disabled object or ancestor takes no tap. type: sets an input's text and fires its onChanged.
// scroll PATH down|up, on a list, fires onScroll after: a column goes to its end (or top); when it is already there,
// the footer (or header) is pulled past its height, onPullUpRelease (or onPullDownRelease) fires, and the bar keeps
// the size LockFooter (LockHeader) gave it, else 0. A row (layout="row") moves one item; a looping list wraps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using FairyGUI;

public static class FairyCommands
{
    public static void Show()
    {
        foreach (var kid in Kids(GRoot.inst)) Print(kid.Key, kid.Value);
    }

    public static bool Tap(string path)
    {
        var target = Find(path);
        if (target == null) return false;
        var chain = new List<GObject>();
        for (var o = target; o != null; o = o.parent) chain.Add(o);
        if (chain.Any(o => !o.enabled))
        {
            Console.WriteLine("tap: " + path + " is disabled");
            return true;
        }
        var link = Regex.Match(target is GRichTextField ? target.text ?? "" : "", @"\[url=([^\]]*)\]");
        if (link.Success) target.onClickLink.Call(link.Groups[1].Value);
        foreach (var o in chain)
        {
            o.OnClick();
            if (o.parent is GList) ((GList)o.parent).onClickItem.Call(o);
            o.onClick.Call();
        }
        return true;
    }

    public static bool Type(string path, string text)
    {
        var input = Find(path) as GTextInput;
        if (input == null) return false;
        input.text = text;
        input.onChanged.Call();
        return true;
    }

    public static bool Scroll(string path, string dir)
    {
        var list = Find(path) as GList;
        if (list == null || (dir != "up" && dir != "down")) return false;
        list.scrollPane.Drag(dir == "down");
        return true;
    }

    // open CLASS: a panel class opens through FUIMgr.OpenPanel as the app opens panels; a Window subclass is shown
    // after the package of the panel class named PANEL is loaded (open Window1 Basics_Main), one window per class.
    static readonly Dictionary<Type, Window> s_Windows = new Dictionary<Type, Window>();

    public static bool Open(string className, string panel)
    {
        var types = System.Reflection.Assembly.Load("App").GetTypes();
        var type = types.FirstOrDefault(t => t.Name == className || t.FullName == className);
        if (type == null) return false;
        if (typeof(Window).IsAssignableFrom(type))
        {
            var pack = types.FirstOrDefault(t => t.Name == panel && typeof(QFramework.FGUIBehaviour).IsAssignableFrom(t));
            if (pack == null) return false;
            typeof(QFramework.FUIMgr).GetMethod("LoadPack").MakeGenericMethod(pack).Invoke(null, null);
            Window window;
            if (!s_Windows.TryGetValue(type, out window)) s_Windows[type] = window = (Window)Activator.CreateInstance(type);
            window.Show();
            return true;
        }
        if (!typeof(QFramework.FGUIBehaviour).IsAssignableFrom(type)) return false;
        typeof(QFramework.FUIMgr).GetMethod("OpenPanel").MakeGenericMethod(type).Invoke(null, new object[] { 0, null });
        return true;
    }

    static GObject Find(string path)
    {
        GObject o = GRoot.inst;
        foreach (var seg in path.Split('/'))
        {
            var com = o as GComponent;
            o = com == null ? null : Kids(com).FirstOrDefault(k => k.Key == seg).Value;
            if (o == null) return null;
        }
        return o;
    }

    // The shown children of a component by path segment; a window's children stand in for the window.
    static List<KeyValuePair<string, GObject>> Kids(GComponent com)
    {
        var shown = new List<GObject>();
        foreach (var child in com.m_Children.Where(c => c.Showing))
        {
            if (child is Window) shown.AddRange(((Window)child).m_Children.Where(c => c.Showing));
            else shown.Add(child);
        }
        var kids = shown.Select((o, i) => new KeyValuePair<string, GObject>(
            !(com is GList) && o.name.Length > 0 && shown.FindIndex(s => s.name == o.name) == i ? o.name : o.parent.GetChildIndex(o).ToString(), o)).ToList();
        var pane = com is GList ? com.scrollPane : null;
        if (pane != null && pane.header != null && pane.header.height > 0) kids.Add(new KeyValuePair<string, GObject>("header", pane.header));
        if (pane != null && pane.footer != null && pane.footer.height > 0) kids.Add(new KeyValuePair<string, GObject>("footer", pane.footer));
        return kids;
    }

    static void Print(string path, GObject o)
    {
        var line = new StringBuilder(path + " " + o.GetType().Name);
        var loader = o as GLoader;
        if (loader != null)
        {
            if (!string.IsNullOrEmpty(o.icon)) line.Append(" url=").Append(Quote(o.icon));
            if (loader.texture != null) line.Append(" texture=").Append(loader.texture.nativeTexture == null ? "none" : loader.texture.nativeTexture.width + "x" + loader.texture.nativeTexture.height);
        }
        else
        {
            if (!string.IsNullOrEmpty(o.text)) line.Append(o is GButton ? " title=" : " text=").Append(Quote(o.text));
            if (!string.IsNullOrEmpty(o.icon)) line.Append(" icon=").Append(Quote(o.icon));
        }
        var com = o as GComponent;
        if (o is GButton && com.GetController("button") == null && ((GButton)o).selected) line.Append(" selected");
        if (o is GTextInput && ((GTextInput)o).inputTextField.displayAsPassword) line.Append(" password");
        if (!o.enabled) line.Append(" disabled");
        if (o.displayObject.alpha != 1) line.Append(FormattableString.Invariant($" alpha={o.displayObject.alpha}"));
        if (com != null)
        {
            foreach (var c in com.m_Controllers) line.Append(' ').Append(c.name).Append('=').Append(c.selectedIndex);
        }
        if (o is GList)
        {
            line.Append(" items=").Append(((GList)o).numItems);
            if (com.scrollPane.posX != 0 || com.scrollPane.posY != 0) line.Append(FormattableString.Invariant($" pos={com.scrollPane.posX},{com.scrollPane.posY}"));
        }
        Console.WriteLine(line);
        if (com == null) return;
        foreach (var kid in Kids(com)) Print(path + "/" + kid.Key, kid.Value);
    }

    static string Quote(string s)
    {
        return "\"" + s.Replace("\n", "\\n") + "\"";
    }
}
