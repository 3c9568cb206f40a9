/*
 * Draws a green frame time and FPS readout in the top-left corner with the immediate-mode GUI; it
 * is shown by default and toggled with SetShowFps.
 */
using UnityEngine;
using QFramework;

namespace Telvetra.Mirage.Fps
{
    public class ShowFps : QMonoSingleton<ShowFps>
    {
        private bool _isShow;
        private float deltaTime = 0.0f;

        void Awake()
        {
            _isShow = true;
        }

        void Update()
        {
            // Exponential smoothing with weight 0.1 on unscaled time, so the time scale has no
            // effect; starting from 0, a 0.016 s frame gives 0.0016.
            deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
        }

        void OnGUI()
        {
            if (_isShow)
            {
                int w = Screen.width, h = Screen.height;

                GUIStyle style = new GUIStyle();

                Rect rect = new Rect(0, 0, w, h * 2 / 100);
                style.alignment = TextAnchor.UpperLeft;
                // Font size and row height are both 2% of screen height, for example 21 px at
                // 1080.
                style.fontSize = h * 2 / 100;
                style.normal.textColor = Color.green;
                float msec = deltaTime * 1000.0f;
                float fps = 1.0f / deltaTime;
                string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
                GUI.Label(rect, text, style);
            }
        }

        public void SetShowFps(bool isShow)
        {
            _isShow = isShow;
        }
    }
}
