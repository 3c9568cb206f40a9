/*
 * Carries a download URL, an icon path and an app name into a panel.
 */
using QFramework;

namespace QFramework
{
	public class Discovery_AppGetData : IUIData
	{
		public string DownUrl = string.Empty;
		public string IconPath = string.Empty;
		public string AppName = string.Empty;
	}
}
