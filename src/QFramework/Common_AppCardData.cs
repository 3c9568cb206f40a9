/*
 * Poolable app card data: Adaptor copies fields from an AppCard into a new instance, and
 * IsRecycled is a plain stored flag that a pool can set.
 */
using QFramework;

namespace QFramework
{
	public class Common_AppCardData : IUIData, IPoolable
	{
		public string AppName = string.Empty;
		public int AppSize = 0;
		public string Developer = string.Empty;
		public string IconUrl = string.Empty;
		public string DownUrl = string.Empty;
		public string Description = string.Empty;
		public string AppId = string.Empty;
		public double AppPrice = 0;
		public string PackageName = string.Empty;
		/// <summary>
		/// Recycling clears nothing, so a reused instance keeps its old values until they are
		/// overwritten.
		/// </summary>
		public void OnRecycled()
		{
		}
		private bool isrecycled = false;
		public bool IsRecycled { get => isrecycled; set { isrecycled = value; } }

		/// <summary>
		/// Builds a fresh instance rather than drawing one from a pool; Description is not copied
		/// and stays empty.
		/// </summary>
		public static Common_AppCardData Adaptor(AppCard appCard) => new Common_AppCardData()
		{
			AppName = appCard.AppName,
			AppSize = appCard.PackageSzie,
			Developer = appCard.Developer,
			DownUrl = appCard.DownloadUrl,
			IconUrl = appCard.Icon2D,
			AppId = appCard.AppId,
			AppPrice = appCard.AppPrice,
			PackageName = appCard.PackageName
		};
	}
}
