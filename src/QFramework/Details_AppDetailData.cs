/*
 * Carries one AppInfo and an item index into a panel as IUIData.
 */
using QFramework;

namespace QFramework
{
	public class Details_AppDetailData : IUIData
	{
		public AppInfo Info;
		public int ItemIndex;
	}
}
