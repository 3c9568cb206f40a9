/*
 * Runs the banner carousel on the app detail screen. The list holds an optional video first and
 * then pictures, and each item receives OnFullScreen as its tap action. A scroll handler tracks
 * _currentItemIndex, pauses the video when the view leaves it, and switches BtnPlayController.
 * Back stops the stream and returns to AppMain. Full screen pauses the stream and sends an
 * AppFullScreen state change carrying the app id and current index.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using TalriRel.DataDefine;
	using Telvetra.TalriRel.VideoPlay;

	public class Details_Video_Panel : FGUIBehaviour
	{
		private GObject data_List_banner;
		private GObject data_Back;
		private GObject data_Favourite;
		private GObject data_Play;
		/// <summary>
		/// Starts at 0 and is set to m_Data.ItemIndex only when that is non-zero; scrolling updates
		/// it afterwards.
		/// </summary>
		private int _currentItemIndex;
		/// <summary>
		/// Non-null only when a VideoUrl was given.
		/// </summary>
		private Common_BannerVideo _bannerVideo;
		private Details_Video_PanelData m_Data;
		private static string url = "ui://f4h9hexue2od0";

		private Controller controller_BtnPlayController{
			get{ return m_Component.GetController ("BtnPlayController");}
		}

		private GObject List_banner{
			get{
				if (data_List_banner == null) {
					data_List_banner = m_Component.GetChild ("List_banner");
				}
				return data_List_banner;
			}
		}

		private GObject Back{
			get{
				if (data_Back == null) {
					data_Back = m_Component.GetChild ("Back");
				}
				return data_Back;
			}
		}

		private GObject Favourite{
			get{
				if (data_Favourite == null) {
					data_Favourite = m_Component.GetChild ("Favourite");
				}
				return data_Favourite;
			}
		}

		private GObject Play{
			get{
				if (data_Play == null) {
					data_Play = m_Component.GetChild ("Play");
				}
				return data_Play;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			m_Data = uiData as Details_Video_PanelData;
			InitBanerList ();
			Back.onClick.Add (OnBackClick);
			List_banner.asList.scrollPane.onScroll.Add ((EventContext x) => {
				// The modulo keeps the index in range; for example, with 3 items, child 4 gives 1.
				// Every scroll event logs the result.
				var itemIndex = List_banner.asList.GetFirstChildInView() % List_banner.asList.numItems;
				Debug.Log("index:" + itemIndex);
				if(_currentItemIndex == itemIndex){
					return;
				}
				// Pauses only when the view is leaving item 0 and that item is the video.
				if(IsVideoItem(_currentItemIndex) && _bannerVideo != null){
					_bannerVideo.PauseVideo();
				}
				_currentItemIndex = itemIndex;
				// Page 0 of BtnPlayController is for the video item and page 1 for pictures.
				controller_BtnPlayController.SetSelectedIndex(GetItemControllerIndex(itemIndex));
			});
		}

		private int GetItemControllerIndex(int itemIndex){
			return IsVideoItem (itemIndex) ? 0 : 1;
		}

		private bool IsVideoItem(int itemIndex){
			// Only index 0 can be the video, and only when VideoUrl is non-empty.
			return itemIndex == 0 && !string.IsNullOrEmpty (m_Data.VideoUrl);
		}

		private void InitBanerList(){
			RemoveAllItems ();
			if (!string.IsNullOrEmpty (m_Data.VideoUrl)) {
				// Uses the AppDetail owner, and OnFullScreen as the tap action, so tapping the
				// video opens the full-screen viewer.
				_bannerVideo = List_banner.asList.AddItembyUrl<Common_BannerVideo> (new Common_BannerVideoData () {VideoUrl = m_Data.VideoUrl, VideoThumbnailUrl = m_Data.VideoThumbnailUrl, DataOwner = TalriRel.DataDefine.Owner.AppDetail, ItemAction = this.OnFullScreen});
			}
			for (int i = 0; i < m_Data.Banners.Count; i++) {
				// Picture items get the same owner and tap action as the video.
				List_banner.asList.AddItembyUrl<Common_BannerPictrue> (new Common_BannerPictrueData () {BannerUrl = m_Data.Banners[i].Url,Size = m_Data.Banners[i].Size,DataOwner = TalriRel.DataDefine.Owner.AppDetail, ItemAction = this.OnFullScreen});

			}
			// Index 0 is already at the list start, so it needs no scroll.
			if (m_Data.ItemIndex != 0) {
				List_banner.asList.ScrollToView (m_Data.ItemIndex);
				_currentItemIndex = m_Data.ItemIndex;
			}
		}

		private void RemoveAllItems(){
			while (List_banner.asList.numItems > 0) {
				List_banner.asList.RemoveChildToPoolAt (0);
			}
		}

		private void OnBackClick(){
			// Leaving the detail screen stops the stream outright, while OnFullScreen only pauses
			// it.
			StreamVideo.Instance.Stop ();
			this.StateMachineEvent(QMgrID.ChangeState, MainControl.Transtion.AppMain);
		}

		private void OnFullScreen(){
			Debug.Log ("FullScreen");
			StreamVideo.Instance.Pause ();
			// Passes the current index so the next state can open at the same item.
			this.StateMachineEvent(QMgrID.ChangeState, MainControl.Transtion.AppFullScreen, m_Data.appId, _currentItemIndex);
		}
	}
}
