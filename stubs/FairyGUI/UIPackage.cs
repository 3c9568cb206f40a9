// Stand-in for FairyGUI's UIPackage and PackageItem: a package is a plain XML description instead of the editor's files.
// Format (one file per package, src/UI/<Pack>.xml; its text is the asset of the package's desc bundle):
//   <package name="HomePage" id="tuh543vg">   id: the 8 characters after "ui://" in the classes' Url strings
//     <component name="Main_Home" id="opv39" [extends="button"] [attributes as below]>   id: the rest of the Url
//       <controller name="c1" pages="3"/>
//       children in order, by tag: text, richtext, input, loader, list, button, component; any other tag
//       (image, graph, ...) is a plain object
//     </component>
//     <image name="r4" id="e5f6"/>   any other item, for GetItemURL
//   </package>
// Child attributes: name; x, y, width, height (default 100); visible="false"; enabled="false"; text (a button's
// title); icon (a loader's url or a button's icon); gear="c1:0,2" (shown only on those pages of the controller c1
// of the component holding it); src (button/component: an item of this package by name, or "ui://<pkgId><itemId>"
// or "ui://<Pack>/<Item>"); button: mode="check|radio" (a click toggles/selects it; "selected" is page 1 of its
// controller "button" when it has one), page="c1:1" (a click sets the holder's controller c1 to page 1); input:
// password="true"; list: default="<item>" (the default item, name or url), header="<item>", footer="<item>",
// layout="row" (items side by side; default a column), and its child elements are its first items.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

namespace FairyGUI
{
    public class PackageItem
    {
        public UIPackage owner;
        internal string name, id;
        internal XElement m_Xml;
    }

    public class UIPackage
    {
        static readonly List<UIPackage> s_Packages = new List<UIPackage>();
        readonly List<PackageItem> m_Items = new List<PackageItem>();
        string m_Id;

        public delegate void CreateObjectCallback(GObject result);

        public string name { get; private set; }

        // A package already added is returned as it is; the res bundle holds only art.
        public static UIPackage AddPackage(AssetBundle desc, AssetBundle res)
        {
            var xml = XElement.Parse(desc.Assets.Values.First());
            var pkg = s_Packages.Find(p => p.m_Id == (string)xml.Attribute("id"));
            if (pkg != null) return pkg;
            pkg = new UIPackage { name = (string)xml.Attribute("name"), m_Id = (string)xml.Attribute("id") };
            foreach (var el in xml.Elements())
            {
                pkg.m_Items.Add(new PackageItem { owner = pkg, name = (string)el.Attribute("name"), id = (string)el.Attribute("id"), m_Xml = el });
            }
            s_Packages.Add(pkg);
            return pkg;
        }

        public static void RemovePackage(string packageIdOrName)
        {
            s_Packages.RemoveAll(p => p.name == packageIdOrName || p.m_Id == packageIdOrName);
        }

        public static void RemoveAllPackages()
        {
            s_Packages.Clear();
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            return Create(GetItemByURL("ui://" + pkgName + "/" + resName));
        }

        public static void CreateObjectAsync(string pkgName, string resName, CreateObjectCallback callback)
        {
            PlayerLoop.NextFrame(() => callback(CreateObject(pkgName, resName)));
        }

        public static string GetItemURL(string pkgName, string resName)
        {
            var pkg = s_Packages.Find(p => p.name == pkgName);
            var item = pkg == null ? null : pkg.m_Items.Find(i => i.name == resName);
            return item == null ? null : "ui://" + pkg.m_Id + item.id;
        }

        // Takes "ui://<pkgId><itemId>" or "ui://<Pack>/<Item>".
        internal static PackageItem GetItemByURL(string url)
        {
            var path = url.Substring(5);
            int slash = path.IndexOf('/');
            foreach (var p in s_Packages)
            {
                var item = slash >= 0
                    ? (p.name == path.Substring(0, slash) ? p.m_Items.Find(i => i.name == path.Substring(slash + 1)) : null)
                    : p.m_Items.Find(i => p.m_Id + i.id == path);
                if (item != null) return item;
            }
            throw new System.ArgumentException("FairyGUI: no item " + url + " in the loaded packages");
        }

        internal static GObject Create(PackageItem item)
        {
            return Build(item, (string)item.m_Xml.Attribute("extends") == "button" ? new GButton() : new GComponent());
        }

        static GObject Build(PackageItem item, GComponent com)
        {
            com.packageItem = item;
            foreach (var el in item.m_Xml.Elements())
            {
                if (el.Name == "controller") com.m_Controllers.Add(new Controller((string)el.Attribute("name"), (int)el.Attribute("pages")));
                else com.AddChild(CreateChild(el, item.owner));
            }
            Setup(com, item.m_Xml, item.owner);
            return com;
        }

        static GObject CreateChild(XElement el, UIPackage pkg)
        {
            var src = (string)el.Attribute("src");
            GObject obj;
            if (src != null)
            {
                var item = GetItemByURL(Url(pkg, src));
                obj = el.Name == "button" ? Build(item, new GButton()) : Create(item);
            }
            else
            {
                switch (el.Name.LocalName)
                {
                    case "text": obj = new GTextField(); break;
                    case "richtext": obj = new GRichTextField(); break;
                    case "input": obj = new GTextInput(); break;
                    case "loader": obj = new GLoader(); break;
                    case "list": obj = new GList(); break;
                    case "button": obj = new GButton(); break;
                    case "component": obj = new GComponent(); break;
                    default: obj = new GObject(); break;
                }
            }
            Setup(obj, el, pkg);
            if (obj is GList)
            {
                foreach (var itemEl in el.Elements()) ((GList)obj).AddChild(CreateChild(itemEl, pkg));
            }
            return obj;
        }

        static void Setup(GObject obj, XElement el, UIPackage pkg)
        {
            foreach (var a in el.Attributes())
            {
                var v = a.Value;
                switch (a.Name.LocalName)
                {
                    case "name": obj.name = v; break;
                    case "x": obj.x = Num(v); break;
                    case "y": obj.y = Num(v); break;
                    case "width": obj.SetSize(Num(v), obj.height); break;
                    case "height": obj.SetSize(obj.width, Num(v)); obj.sourceHeight = (int)Num(v); break;
                    case "visible": obj.visible = v == "true"; break;
                    case "enabled": obj.enabled = v == "true"; break;
                    case "text": obj.text = v; break;
                    case "icon": obj.icon = v; break;
                    case "gear": obj.m_Gear = v; break;
                    case "mode": ((GButton)obj).m_Mode = v; break;
                    case "page": ((GButton)obj).m_Page = v; break;
                    case "password": ((GTextInput)obj).inputTextField.displayAsPassword = v == "true"; break;
                    case "default": ((GList)obj).m_DefaultItem = Url(pkg, v); break;
                    case "layout": ((GList)obj).m_Horizontal = v == "row"; break;
                    case "header": ((GList)obj).scrollPane.header = Bar(pkg, v); break;
                    case "footer": ((GList)obj).scrollPane.footer = Bar(pkg, v); break;
                }
            }
        }

        static GComponent Bar(UIPackage pkg, string src)
        {
            var bar = (GComponent)Create(GetItemByURL(Url(pkg, src)));
            bar.SetSize(bar.width, 0);
            return bar;
        }

        static string Url(UIPackage pkg, string src)
        {
            return src.StartsWith("ui://") ? src : "ui://" + pkg.name + "/" + src;
        }

        static float Num(string v)
        {
            return float.Parse(v, CultureInfo.InvariantCulture);
        }
    }
}
