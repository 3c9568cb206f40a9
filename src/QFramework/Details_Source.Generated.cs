/*
 * Holds this screen's image resource names as public static string fields that are not readonly,
 * so an assignment anywhere changes the name for every later reader.
 */
namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class Details_Source
	{
		#region Image

		public static string Source_Image_fire_btn_bg190x76 = "fire_btn_bg190x76";

		public static string Source_Image_fire_details_bg1040x260 = "fire_details_bg1040x260";

		public static string Source_Image_fire_discovery_icon01 = "fire_discovery_icon01";

		public static string Source_Image_fire_ic_back_02 = "fire_ic_back_02";

		public static string Source_Image_fire_ic_back_02_click = "fire_ic_back_02_click";

		public static string Source_Image_fire_ic_favourite = "fire_ic_favourite";

		public static string Source_Image_fire_ic_favourite_normal = "fire_ic_favourite_normal";

		/// <summary>
		/// fire_ic_pause and fire_ic_play repeat values also found in Common_Source, but the two
		/// classes keep separate copies.
		/// </summary>
		public static string Source_Image_fire_ic_pause = "fire_ic_pause";

		public static string Source_Image_fire_ic_play = "fire_ic_play";

		public static string Source_Image_fire_video_details = "fire_video_details";

		#endregion
	}
}
