/*
 * Full-screen details data: a video URL, its thumbnail, the banner list, an app id and a selected
 * item index.
 */
using FairyGUI;
using QFramework;
using UnityEngine;
using Google.Protobuf.Collections;

namespace QFramework
{
	public class DetailsFullScreen_MainData : IUIData
	{
		//视频链接
		public string VideoUrl;
		//视频缩略图链接
		public string VideoThumbnailUrl;
		//视频列表
		public RepeatedField<AppBanner> Banners;
		public string appId;

		public int ItemIndex;


	}
}
