/*
 * Holds the home screen's image resource names as public static string fields. Each value is a
 * plain name with no folder or file extension.
 */
namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class HomePage_Source
	{
		#region Image

		public static string Source_Image_fire_banner_bg_normal = "fire_banner_bg_normal";

		public static string Source_Image_fire_banner_fangda = "fire_banner_fangda";

		public static string Source_Image_fire_banner_normal = "fire_banner_normal";

		public static string Source_Image_fire_bg_nav = "fire_bg_nav";

		public static string Source_Image_fire_btn_bg190x76 = "fire_btn_bg190x76";

		public static string Source_Image_fire_ic_armode = "fire_ic_armode";

		/// <summary>
		/// fire_jindutiao_01 and fire_jindutiao_02 are distinct names; each field name is its value
		/// with the Source_Image_ prefix.
		/// </summary>
		public static string Source_Image_fire_jindutiao_01 = "fire_jindutiao_01";

		public static string Source_Image_fire_jindutiao_02 = "fire_jindutiao_02";

		public static string Source_Image_fire_logo = "fire_logo";

		/// <summary>
		/// Each toolbar icon has a _click and a _normal name, for discovery, home and my. Renaming
		/// one of a pair leaves the other unchanged, so both need editing together.
		/// </summary>
		public static string Source_Image_fire_toolbar_ic_discovery_click = "fire_toolbar_ic_discovery_click";

		public static string Source_Image_fire_toolbar_ic_discovery_normal = "fire_toolbar_ic_discovery_normal";

		public static string Source_Image_fire_toolbar_ic_home_click = "fire_toolbar_ic_home_click";

		public static string Source_Image_fire_toolbar_ic_home_normal = "fire_toolbar_ic_home_normal";

		public static string Source_Image_fire_toolbar_ic_my_click = "fire_toolbar_ic_my_click";

		public static string Source_Image_fire_toolbar_ic_my_normal = "fire_toolbar_ic_my_normal";

		#endregion
	}
}
