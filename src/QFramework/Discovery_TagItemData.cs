/*
 * Pooled tag data; Allocate draws instances from the shared SafeObjectPool after capping it at
 * four cached objects.
 */
using QFramework;

namespace QFramework
{
	public class Discovery_TagItemData : IUIData, IPoolable
	{
		//TAG名称
		public string TagName;
		public string ID;
		public string BannerUrl;
		public string AppId;
		/// <summary>
		/// Clears TagName, ID and BannerUrl to empty, then to null while IsRecycled is false; AppId
		/// is left unchanged.
		/// </summary>
		public void OnRecycled()
		{
			TagName = string.Empty;
			ID = string.Empty;
			BannerUrl = string.Empty;
			if (IsRecycled == false)
			{
				TagName = null;
				ID = null;
				BannerUrl = null;
			}
		}

		/// <summary>
		/// Sets the pool's cache limit again on every call, before allocating.
		/// </summary>
		public static Discovery_TagItemData Allocate()
		{
			SafeObjectPool<Discovery_TagItemData>.Instance.MaxCacheCount = 4;
			return SafeObjectPool<Discovery_TagItemData>.Instance.Allocate();
		}
		bool isrecycled = false;
		public bool IsRecycled { get=> isrecycled; set { isrecycled = value; } }
	}
}
