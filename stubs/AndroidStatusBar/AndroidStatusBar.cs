// Stand-in for the device's status bar plugin: it holds the state and dimming the app last set.
namespace Telvetra.TalriRel.StatusBar
{
    public static class AndroidStatusBar
    {
        public enum States
        {
            Visible,
            TranslucentOverContent,
        }

        public static States statusBarState { get; set; }

        public static bool dimmed { get; set; }
    }
}
