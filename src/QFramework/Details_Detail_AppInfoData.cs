/*
 * Wraps a single AppInfo as the IUIData passed to a panel.
 */
using QFramework;


namespace QFramework
{
	public class Details_Detail_AppInfoData : IUIData
	{
		public AppInfo detailInfo;
	}
}
