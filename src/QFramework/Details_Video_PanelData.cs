/*
 * Holds the same five fields as DetailsFullScreen_MainData: video and thumbnail URLs, banners, app
 * id and index.
 */
using QFramework;
using Google.Protobuf.Collections;

namespace QFramework
{
	public class Details_Video_PanelData : IUIData
	{
		public string VideoUrl;
		public string VideoThumbnailUrl;
		public RepeatedField<AppBanner> Banners;
		public string appId;
		public int ItemIndex;
	}
}
