/*
 * Holds the image names of this screen and, in its own region, the name of one movie clip, all as
 * public static strings.
 */
namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class Discovery_Source
	{
		#region Image

		public static string Source_Image_arrow = "arrow";

		public static string Source_Image_fire_banner_sy = "fire_banner_sy";

		public static string Source_Image_fire_icon_01 = "fire_icon_01";

		/// <summary>
		/// The "(1)" in the value is dropped from the field name.
		/// </summary>
		public static string Source_Image_fire_pop_btn_bg572x1121 = "fire_pop_btn_bg572x112(1)";

		public static string Source_Image_refresh = "refresh";

		#endregion

		#region MovieClip

		/// <summary>
		/// 动效clips 动效 特效
		/// Sources/fair_loading
		/// </summary>
		public static string Source_MovieClip_fair_loading = "fair_loading";

		#endregion
	}
}
