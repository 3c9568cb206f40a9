/*
 * Card data: front and back image URLs, app name, download URL, button label, developer, app id
 * and icon URL.
 */
using QFramework;

namespace QFramework
{
	public class HomePage_Item_CardData : IUIData
	{
		public string fore_ImageUrl;
		public string back_ImageUrl;
		public string appName;
		public string appDownUrl;
		public string btn_Label;
		public string devoloper;
		public string appId;
		public string iconUrl;
	}
}
