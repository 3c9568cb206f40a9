/*
 * Lists the image resource names used here as public static strings, so code can pass a field
 * instead of a literal name.
 */
namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class Common_Source
	{
		#region Image

		/// <summary>
		/// Field names drop characters that are not valid in identifiers: the value
		/// "fire_btn_bg172x76(1)" becomes Source_Image_fire_btn_bg172x761.
		/// </summary>
		public static string Source_Image_fire_btn_bg172x761 = "fire_btn_bg172x76(1)";

		public static string Source_Image_fire_btn_bg407x112 = "fire_btn_bg407x112";

		public static string Source_Image_fire_ic_pause = "fire_ic_pause";

		public static string Source_Image_fire_ic_play = "fire_ic_play";

		public static string Source_Image_fire_ic_uninstall = "fire_ic_uninstall";

		public static string Source_Image_fire_ic_uninstall_bg = "fire_ic_uninstall_bg";

		public static string Source_Image_fire_icon_01 = "fire_icon_01";

		public static string Source_Image_fire_pop_btn_bg572x1121 = "fire_pop_btn_bg572x112(1)";

		public static string Source_Image_fire_video_details = "fire_video_details";

		#endregion
	}
}
