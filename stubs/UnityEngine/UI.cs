// Stand-in for UnityEngine.UI: the uGUI widgets MirageAccountDemo and WebViewManager use.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        /// <summary>
        /// Get-only here; Unity's onClick also has a setter.
        /// </summary>
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent
        {
        }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }
}
