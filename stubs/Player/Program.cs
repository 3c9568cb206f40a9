// The engine's player for the stand-in: a scene of one start component, frames between typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static readonly Type[] s_UiTypes = { typeof(Button), typeof(InputField), typeof(Text), typeof(RawImage) };

    public static int Main(string[] args)
    {
        return Run(args.Length > 0 ? args[0] : "AppMainScene", Console.In);
    }

    public static int Run(string startComponent, TextReader input)
    {
        var type = Assembly.Load("App").GetTypes().FirstOrDefault(t => typeof(MonoBehaviour).IsAssignableFrom(t)
            && !t.IsAbstract && (t.Name == startComponent || t.FullName == startComponent));
        if (type == null)
        {
            Console.WriteLine("error: no component " + startComponent);
            return 1;
        }
        // The scene would have made the start component's uGUI widgets; a button has its label as a child.
        var start = new GameObject(type.Name).AddComponent(type, c =>
        {
            foreach (var field in UiFields(c))
            {
                var widget = new GameObject(field.Name).AddComponent(field.FieldType);
                if (widget is Button) new GameObject("Text").AddComponent<Text>().transform.SetParent(widget.transform);
                field.SetValue(c, widget);
            }
        });
        PlayerLoop.Frame();

        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            Console.WriteLine("> " + line);
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts[0] == "quit") break;
            int frames = 1;
            try
            {
                frames = Command(start, parts[0], parts.Length > 1 ? parts[1] : "", parts.Length > 2 ? parts[2] : "");
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException ? e.InnerException : e);
            }
            for (int i = 0; i < frames; i++) PlayerLoop.Frame();
        }
        PlayerLoop.Quit();
        return 0;
    }

    // Runs one command and returns how many frames to run after it.
    static int Command(Component start, string cmd, string arg, string text)
    {
        var field = UiFields(start).FirstOrDefault(f => f.Name == arg);
        var widget = field == null ? null : field.GetValue(start);
        KeyCode key;
        bool ok = true;
        switch (cmd)
        {
            case "wait":
                return Math.Max(1, (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / PlayerLoop.FrameStep));
            case "key":
                ok = Enum.TryParse(arg, true, out key);
                if (ok) Input.PressKey(key);
                break;
            case "show":
                Show(start);
                break;
            case "click":
                ok = widget is Button;
                if (ok) ((Button)widget).onClick.Invoke();
                break;
            case "type":
                // A button's text is its label.
                if (widget is InputField) ((InputField)widget).text = text;
                else if (widget is Button) ((Button)widget).GetComponentInChildren<Text>().text = text;
                else ok = FairyCommands.Type(arg, text);
                break;
            case "call":
                var method = start.GetType().GetMethod(arg, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                ok = method != null;
                if (ok) method.Invoke(start, null);
                break;
            case "tap":
                ok = FairyCommands.Tap(arg);
                break;
            case "scroll":
                ok = FairyCommands.Scroll(arg, text);
                break;
            case "open":
                ok = FairyCommands.Open(arg, text);
                break;
            default:
                Console.WriteLine("error: unknown command " + cmd);
                return 1;
        }
        if (!ok) Console.WriteLine("error: nothing matches " + arg);
        return 1;
    }

    static void Show(Component start)
    {
        FairyCommands.Show();
        foreach (var label in GUI.Labels) Console.WriteLine("label: " + label);
        var web = UnityEngine.Object.FindObjectOfType<MobileWebView>();
        if (web != null && web.Html != null) Console.WriteLine("webview: " + web.Html.Length + " chars, title: " + web.Title);
        var video = UnityEngine.Object.FindObjectOfType<UnityEngine.Video.VideoPlayer>();
        if (video != null && video.isPrepared) Console.WriteLine("video: " + video.url + (video.isPlaying ? " playing" : " paused") + (video.GetComponent<AudioSource>()?.mute == true ? ", muted" : ""));
        foreach (var field in UiFields(start))
        {
            var widget = (Component)field.GetValue(start);
            if (widget is Text) Console.WriteLine(field.Name + ": " + ((Text)widget).text);
            var label = widget is Button ? widget.GetComponentInChildren<Text>() : null;
            if (label != null && label.text.Length > 0) Console.WriteLine(field.Name + ": " + label.text);
            var image = widget as RawImage;
            if (image != null && image.texture != null) Console.WriteLine(field.Name + ": " + image.texture.width + "x" + image.texture.height);
        }
    }

    static FieldInfo[] UiFields(Component start)
    {
        return start.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => s_UiTypes.Contains(f.FieldType)).ToArray();
    }
}
