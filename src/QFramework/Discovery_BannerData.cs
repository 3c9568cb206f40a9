/*
 * Pairs a banner URL with an app id for the panel that receives it.
 */
using FairyGUI;
using QFramework;

namespace QFramework
{
	public class Discovery_BannerData : IUIData
	{
		public string Url = string.Empty;
		public string AppId = string.Empty;
	}
}
