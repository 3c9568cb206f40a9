/*
 * Collects resource names for sounds, bitmap fonts, images and movie clips in one class, grouped
 * by kind into regions. Each field is a public static string whose value is the bare resource
 * name. A field's doc comment may give a path such as Sources/Font/HitNumber.fnt, but the value is
 * just "HitNumber", with no folder or extension. Field names are Source_ plus the kind plus a form
 * of the value turned into a valid identifier. Because of this, the field name alone does not give
 * the exact value, so read the string.
 */
namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class _Source
	{
		#region 通用

		/// <summary>
		/// 音效 
		/// Sources/click
		/// </summary>
		public static string Source_sound_click = "click";

		/// <summary>
		/// 音效 
		/// Sources/tabswitch
		/// </summary>
		public static string Source_sound_tabswitch = "tabswitch";

		#endregion

		#region Font

		/// <summary>
		/// 字体文件(位图)
		/// Sources/Font/BMFontTest.fnt
		/// </summary>
		public static string Source_Font_BMFontTest = "BMFontTest";

		/// <summary>
		/// 字体文件(位图)
		/// Sources/Font/HitNumber.fnt
		/// </summary>
		public static string Source_Font_HitNumber = "HitNumber";

		#endregion

		#region Image

		/// <summary>
		/// The Source_Image_ prefix keeps names that start with a digit, such as "10_png", usable
		/// as C# identifiers.
		/// </summary>
		public static string Source_Image_10_png = "10_png";

		/// <summary>
		/// Unlike its neighbours, this value has no _png suffix.
		/// </summary>
		public static string Source_Image_22 = "22";

		public static string Source_Image_6_png = "6_png";

		public static string Source_Image_8_png = "8_png";

		public static string Source_Image_9_png = "9_png";

		/// <summary>
		/// These are mutable static fields, not constants, so an assignment anywhere in the program
		/// changes the name every later reader sees.
		/// </summary>
		public static string Source_Image_a1_png = "a1_png";

		public static string Source_Image_a18_png = "a18_png";

		public static string Source_Image_a2_png = "a2_png";

		public static string Source_Image_a3_png = "a3_png";

		public static string Source_Image_a4_png = "a4_png";

		public static string Source_Image_a8_png = "a8_png";

		public static string Source_Image_angry_smile_png = "angry_smile_png";

		/// <summary>
		/// 图片资源
		/// Sources/b1
		/// </summary>
		public static string Source_Image_b1 = "b1";

		/// <summary>
		/// 图片资源
		/// Sources/b1.png
		/// </summary>
		public static string Source_Image_b1_png = "b1.png";

		public static string Source_Image_b12_png = "b12_png";

		public static string Source_Image_b13_png = "b13_png";

		/// <summary>
		/// 图片资源
		/// Sources/b2
		/// </summary>
		public static string Source_Image_b2 = "b2";

		/// <summary>
		/// 图片资源
		/// Sources/b2.png
		/// </summary>
		public static string Source_Image_b2_png = "b2.png";

		/// <summary>
		/// 图片资源
		/// Sources/b3
		/// </summary>
		public static string Source_Image_b3 = "b3";

		/// <summary>
		/// 图片资源
		/// Sources/b3.png
		/// </summary>
		public static string Source_Image_b3_png = "b3.png";

		/// <summary>
		/// 图片资源
		/// Sources/b4
		/// </summary>
		public static string Source_Image_b4 = "b4";

		/// <summary>
		/// 图片资源
		/// Sources/b4.png
		/// </summary>
		public static string Source_Image_b4_png = "b4.png";

		/// <summary>
		/// 图片资源
		/// Sources/b5
		/// </summary>
		public static string Source_Image_b5 = "b5";

		/// <summary>
		/// Here the value is "b5_png", while the b4 pair above uses "b4.png". The field name
		/// Source_Image_b5_png would be the same for either spelling, so check the string before
		/// relying on it.
		/// </summary>
		public static string Source_Image_b5_png = "b5_png";

		public static string Source_Image_b6_png = "b6_png";

		/// <summary>
		/// Parentheses are removed from the value to form the field name: "b7(2)_png" becomes
		/// Source_Image_b72_png.
		/// </summary>
		public static string Source_Image_b72_png = "b7(2)_png";

		public static string Source_Image_b7_png = "b7_png";

		/// <summary>
		/// Spaces are removed as well: "back btn" gives Source_Image_backbtn.
		/// </summary>
		public static string Source_Image_backbtn = "back btn";

		public static string Source_Image_background = "background";

		/// <summary>
		/// 字体文件(位图)
		/// Sources/Font/BMFontTest_atlas
		/// </summary>
		public static string Source_Image_BMFontTest_atlas = "BMFontTest_atlas";

		public static string Source_Image_c1_png = "c1_png";

		public static string Source_Image_c2_png = "c2_png";

		public static string Source_Image_c3_png = "c3_png";

		/// <summary>
		/// 图片资源
		/// Sources/caiji
		/// </summary>
		public static string Source_Image_caiji = "caiji";

		/// <summary>
		/// 图片资源
		/// Sources/caiji2
		/// </summary>
		public static string Source_Image_caiji2 = "caiji2";

		public static string Source_Image_change = "change";

		public static string Source_Image_close_png = "close_png";

		/// <summary>
		/// The value keeps its space, "full bar", so code that passes this field uses the spaced
		/// name.
		/// </summary>
		public static string Source_Image_fullbar = "full bar";

		public static string Source_Image_grid_header_png = "grid_header_png";

		/// <summary>
		/// h0 to h9 form a complete run of ten values that differ only in the digit, so "h" plus an
		/// index from 0 to 9 yields one of these strings.
		/// </summary>
		public static string Source_Image_h0 = "h0";

		public static string Source_Image_h1 = "h1";

		public static string Source_Image_h2 = "h2";

		public static string Source_Image_h3 = "h3";

		public static string Source_Image_h4 = "h4";

		public static string Source_Image_h5 = "h5";

		public static string Source_Image_h6 = "h6";

		public static string Source_Image_h7 = "h7";

		public static string Source_Image_h8 = "h8";

		public static string Source_Image_h9 = "h9";

		public static string Source_Image_huawen1_png = "huawen1_png";

		public static string Source_Image_huawen2_png = "huawen2_png";

		public static string Source_Image_i256 = "i256";

		/// <summary>
		/// The k values are not a complete run: k14 is followed by k16, and k26 by k28. As a
		/// result, "k" plus an arbitrary number may name no field here.
		/// </summary>
		public static string Source_Image_k0 = "k0";

		public static string Source_Image_k1 = "k1";

		public static string Source_Image_k10 = "k10";

		public static string Source_Image_k11 = "k11";

		public static string Source_Image_k12 = "k12";

		public static string Source_Image_k13 = "k13";

		public static string Source_Image_k14 = "k14";

		public static string Source_Image_k16 = "k16";

		public static string Source_Image_k17 = "k17";

		public static string Source_Image_k18 = "k18";

		public static string Source_Image_k19 = "k19";

		public static string Source_Image_k2 = "k2";

		public static string Source_Image_k20 = "k20";

		public static string Source_Image_k21 = "k21";

		public static string Source_Image_k22 = "k22";

		public static string Source_Image_k23 = "k23";

		public static string Source_Image_k24 = "k24";

		public static string Source_Image_k25 = "k25";

		public static string Source_Image_k26 = "k26";

		public static string Source_Image_k28 = "k28";

		public static string Source_Image_k29 = "k29";

		public static string Source_Image_k3 = "k3";

		public static string Source_Image_k30 = "k30";

		public static string Source_Image_k31 = "k31";

		public static string Source_Image_k32 = "k32";

		public static string Source_Image_k33 = "k33";

		public static string Source_Image_k34 = "k34";

		public static string Source_Image_k35 = "k35";

		public static string Source_Image_k36 = "k36";

		public static string Source_Image_k4 = "k4";

		public static string Source_Image_k5 = "k5";

		public static string Source_Image_k6 = "k6";

		public static string Source_Image_k7 = "k7";

		public static string Source_Image_k8 = "k8";

		public static string Source_Image_k9 = "k9";

		/// <summary>
		/// The dot in "loading.png" becomes an underscore in the field name, while long_dead_png
		/// below has the underscore in the value itself.
		/// </summary>
		public static string Source_Image_loading_png = "loading.png";

		public static string Source_Image_long_dead_png = "long_dead_png";

		public static string Source_Image_long_dead2_png = "long_dead2_png";

		/// <summary>
		/// The p names jump from p3 to p8, and p10 to p16 sit between p1 and p2 in this list.
		/// </summary>
		public static string Source_Image_p1_png = "p1_png";

		public static string Source_Image_p10_png = "p10_png";

		public static string Source_Image_p11_png = "p11_png";

		public static string Source_Image_p12_png = "p12_png";

		public static string Source_Image_p13_png = "p13_png";

		public static string Source_Image_p14_png = "p14_png";

		public static string Source_Image_p15_png = "p15_png";

		public static string Source_Image_p16_png = "p16_png";

		public static string Source_Image_p2_png = "p2_png";

		public static string Source_Image_p3_png = "p3_png";

		public static string Source_Image_p8_png = "p8_png";

		public static string Source_Image_p9_png = "p9_png";

		/// <summary>
		/// 图片资源
		/// Sources/pic
		/// </summary>
		public static string Source_Image_pic = "pic";

		/// <summary>
		/// angry_smile_png and plus_smile_png share the _smile_png ending but are separate names in
		/// the general Image region.
		/// </summary>
		public static string Source_Image_plus_smile_png = "plus_smile_png";

		/// <summary>
		/// 图片资源
		/// Sources/r3
		/// </summary>
		public static string Source_Image_r3 = "r3";

		/// <summary>
		/// 图片资源
		/// Sources/r4
		/// </summary>
		public static string Source_Image_r4 = "r4";

		/// <summary>
		/// All of s1.png to s10.png keep the dot and extension in their values.
		/// </summary>
		public static string Source_Image_s1_png = "s1.png";

		public static string Source_Image_s10_png = "s10.png";

		public static string Source_Image_s2_png = "s2.png";

		public static string Source_Image_s3_png = "s3.png";

		public static string Source_Image_s4_png = "s4.png";

		public static string Source_Image_s5_png = "s5.png";

		public static string Source_Image_s6_png = "s6.png";

		public static string Source_Image_s7_png = "s7.png";

		public static string Source_Image_s8_png = "s8.png";

		public static string Source_Image_s9_png = "s9.png";

		/// <summary>
		/// "Shape 1 copy 4" loses its spaces to give Source_Image_Shape1copy4.
		/// </summary>
		public static string Source_Image_Shape1copy4 = "Shape 1 copy 4";

		public static string Source_Image_start = "start";

		public static string Source_Image_VIP_png = "VIP_png";

		/// <summary>
		/// The value is spelled VtSeperator, and the field uses the same spelling.
		/// </summary>
		public static string Source_Image_VtSeperator = "VtSeperator";

		#endregion

		#region MovieClip

		/// <summary>
		/// 动效clips 动效 特效
		/// Sources/gz
		/// </summary>
		public static string Source_MovieClip_gz = "gz";

		/// <summary>
		/// 动效clips 动效 特效
		/// Sources/nlge1k
		/// </summary>
		public static string Source_MovieClip_nlge1k = "nlge1k";

		/// <summary>
		/// 动效clips 动效 特效
		/// Sources/pet
		/// </summary>
		public static string Source_MovieClip_pet = "pet";

		#endregion
	}
}
