// Stand-in for the engine's immediate-mode GUI: labels drawn in OnGUI are kept for the player's `show`.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        internal static readonly List<string> Labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            // Position and style are ignored and nothing is drawn; only the text is kept, while
            // Unity renders the label.
            Labels.Add(text);
        }
    }

    public class GUIStyle
    {
        public TextAnchor alignment { get; set; }

        public int fontSize { get; set; }

        public GUIStyleState normal { get; } = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public enum TextAnchor
    {
        UpperLeft,
    }

    public struct Color
    {
        public Color(float r, float g, float b, float a)
        {
        }

        public static Color green { get { return new Color(0, 1, 0, 1); } }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }
}
