/*
 * Update prompt data: a URL, version text, version info text and whether an update is needed.
 */
using FairyGUI;
using QFramework;

namespace QFramework
{
	public class SettingPage_ItemPopUpdateData : IUIData
	{
		public string url;
		public string VersionStr;
		public string VersionInfo;
		public bool isNeedUpdata;
	}
}
