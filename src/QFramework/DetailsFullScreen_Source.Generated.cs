/*
 * Holds the image resource names of this screen as public static strings. Its back-button values
 * equal those in Details_Source, but each class has its own fields, so changing one leaves the
 * other as it was.
 */
namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class DetailsFullScreen_Source
	{
		#region Image

		public static string Source_Image_fire_ic_back_02 = "fire_ic_back_02";

		public static string Source_Image_fire_ic_back_02_click = "fire_ic_back_02_click";

		public static string Source_Image_fire_ic_download = "fire_ic_download";

		public static string Source_Image_fire_ic_page_bg = "fire_ic_page_bg";

		public static string Source_Image_fire_ic_volume_close = "fire_ic_volume_close";

		public static string Source_Image_fire_ic_volume_open = "fire_ic_volume_open";

		public static string Source_Image_fire_pop_bg360x84 = "fire_pop_bg360x84";

		#endregion
	}
}
