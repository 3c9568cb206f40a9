/*
 * Poolable list item data describing an app by icon path, name, type, developer, download path and
 * size.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
	public class Discovery_AppItemData : IUIData, IPoolable
	{
		//图片路径
		public string IconPath = string.Empty;
		//应用名称
		public string AppName = string.Empty;
		//应用类型
		public string AppGameType = string.Empty;
		//开发者
		public string developer = string.Empty;
		//下载路径
		public string DownPath = string.Empty;
		//应用大小
		public int AppSize = 0;
		/// <summary>
		/// Recycling resets nothing and IsRecycled is only a stored flag, so a reused item keeps
		/// its previous values until they are reassigned.
		/// </summary>
		public void OnRecycled()
		{
		}

		private bool isrecycled = false;
		public bool IsRecycled { get => isrecycled; set { isrecycled = value; } }
	}
}
