/*
 * App item data built from an AppCard by Adaptor; it has OnRecycled and IsRecycled members but
 * does not declare IPoolable, so only those two members resemble a pooled type.
 */
using QFramework;
using UnityEngine;

namespace QFramework
{
	public class MyPage_AppItemData : IUIData
	{
		public string AppName = string.Empty;
		public int AppSize = 0;
		public string Developer = string.Empty;
		public string IconUrl = string.Empty;
		public string DownUrl = string.Empty;
		public double AppPrice = 0;
		public string PackageName = string.Empty;

		/// <summary>
		/// Does nothing; no field is reset here.
		/// </summary>
		public void OnRecycled()
		{

		}
		private bool isrecycled = false;
		public bool IsRecycled { get => isrecycled; set { isrecycled = value; } }


		/// <summary>
		/// Copies seven fields from an AppCard into a new instance, with PackageSzie feeding
		/// AppSize and Icon2D feeding IconUrl.
		/// </summary>
		public static MyPage_AppItemData Adaptor(AppCard appCard) => new MyPage_AppItemData()
		{
			AppName = appCard.AppName,
			AppSize = appCard.PackageSzie,
			Developer = appCard.Developer,
			DownUrl = appCard.DownloadUrl,
			IconUrl = appCard.Icon2D,
			AppPrice = appCard.AppPrice,
			PackageName = appCard.PackageName
		};
	}
}
