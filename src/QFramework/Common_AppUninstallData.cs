/*
 * Carries an app's package identifier and display name into a panel as IUIData.
 */
using QFramework;

namespace QFramework
{
	public class Common_AppUninstallData : IUIData
	{
		public string AppPackage = string.Empty;
		public string AppName = string.Empty;
	}
}
