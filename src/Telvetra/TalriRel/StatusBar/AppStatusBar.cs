using QFramework;

namespace Telvetra.TalriRel.StatusBar
{
    /// <summary>
    /// Sets the device's status bar through the Android status bar plugin.
    /// </summary>
    public class AppStatusBar : QMonoSingleton<AppStatusBar>
    {
        public void SetStatusBar(AndroidStatusBar.States state, bool dimmed)
        {
            AndroidStatusBar.statusBarState = state;
            AndroidStatusBar.dimmed = dimmed;
        }
    }
}
