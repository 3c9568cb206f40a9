/*
 * Panel data for a banner video: video and thumbnail URLs, an owner and an action to run.
 */
using QFramework;
using TalriRel.DataDefine;
using System;

namespace QFramework {
	public class Common_BannerVideoData : IUIData
	{
		public string VideoUrl;//视频地址
		public string VideoThumbnailUrl;//视频封面地址
		public Owner DataOwner;
		public Action ItemAction;
	}
}
