/*
 * Builds a full-screen scrolling viewer for one app's media and keeps a "current/total" footer and
 * an item controller in step with the item in view. The list holds an optional video item first,
 * followed by one picture item for each banner. InitUI stores the data and fills the list through
 * RefreshView, then wires the buttons. Back sends an AppDetail state change carrying the app id
 * and the current index. Volume toggles the shared StreamVideo mute, and save and master-map act
 * on the picture at the current index. The scroll handler, RefreshView and the button handlers all
 * read or write m_CurrentItemIndex.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using TalriRel.DataDefine;
	using Telvetra.TalriRel.VideoPlay;

	public class DetailsFullScreen_Main : FGUIBehaviour
	{
		private GObject data_n6;
		private GObject data_BtnBack;
		private GObject data_BtnVolume;
		private GObject data_ItemList;
		private GObject data_BtnSave;
		private GObject data_BtnMasterMap;
		private GObject data_PageFooterBack;
		private GObject data_PageFooter;
		/// <summary>
		/// Index of the item in view. RefreshView seeds it from m_Data.ItemIndex, the scroll
		/// handler updates it, and BtnBack passes it on.
		/// </summary>
		private int m_CurrentItemIndex;
		/// <summary>
		/// Set only when VideoUrl is non-empty, so it stays null for picture-only data; the scroll
		/// handler checks for that before pausing.
		/// </summary>
		private Common_BannerVideo m_BannerVideo;
		private DetailsFullScreen_MainData m_Data;
		private static string url = "ui://m17y61q8ecm28";

		/// <summary>
		/// Looked up by name on every access rather than cached like the child objects.
		/// </summary>
		private Controller controller_ItemController{
			get{ return m_Component.GetController ("ItemController");}
		}

		/// <summary>
		/// Each child getter looks its child up by name on first use and caches it in the matching
		/// data_ field. A null lookup is retried on the next access.
		/// </summary>
		private GObject n6{
			get{
				if (data_n6 == null) {
					data_n6 = m_Component.GetChild ("n6");
				}
				return data_n6;
			}
		}

		private GObject BtnBack{
			get{
				if (data_BtnBack == null) {
					data_BtnBack = m_Component.GetChild ("BtnBack");
				}
				return data_BtnBack;
			}
		}

		private GObject BtnVolume{
			get{
				if (data_BtnVolume == null) {
					data_BtnVolume = m_Component.GetChild ("BtnVolume");
				}
				return data_BtnVolume;
			}
		}

		private GObject ItemList{
			get{
				if (data_ItemList == null) {
					data_ItemList = m_Component.GetChild ("ItemList");
				}
				return data_ItemList;
			}
		}

		private GObject BtnSave{
			get{
				if (data_BtnSave == null) {
					data_BtnSave = m_Component.GetChild ("BtnSave");
				}
				return data_BtnSave;
			}
		}

		private GObject BtnMasterMap{
			get{
				if (data_BtnMasterMap == null) {
					data_BtnMasterMap = m_Component.GetChild ("BtnMasterMap");
				}
				return data_BtnMasterMap;
			}
		}

		private GObject PageFooterBack{
			get{
				if (data_PageFooterBack == null) {
					data_PageFooterBack = m_Component.GetChild ("PageFooterBack");
				}
				return data_PageFooterBack;
			}
		}

		private GObject PageFooter{
			get{
				if (data_PageFooter == null) {
					data_PageFooter = m_Component.GetChild ("PageFooter");
				}
				return data_PageFooter;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			// RefreshView and every handler below read VideoUrl, Banners, ItemIndex and appId from
			// this field.
			m_Data = uiData as DetailsFullScreen_MainData;
			this.SetFullScreen ();
			// The list is filled before the handlers are attached, so the scroll and button
			// handlers start from the index RefreshView set.
			RefreshView ();
			BtnBack.onClick.Add (()=>{
				this.StateMachineEvent(QMgrID.ChangeState, MainControl.Transtion.AppDetail, m_Data.appId, m_CurrentItemIndex);
			});
			BtnVolume.onClick.Add (() => {
				// Flips the global mute flag, then shows page 1 of the button's Mute controller
				// when muted and page 0 when not.
				StreamVideo.Instance.Mute = !StreamVideo.Instance.Mute;
				var volumeController = BtnVolume.asCom.GetController("Mute");
				volumeController.SetSelectedIndex(StreamVideo.Instance.Mute ? 1 : 0);
			});
			ItemList.asList.scrollPane.onScroll.Add (()=>{
				// The modulo keeps the index within 0..numItems-1; for example, child 5 in view
				// with 4 items gives 1.
				var index = ItemList.asList.GetFirstChildInView() % ItemList.asList.numItems;
				if(m_CurrentItemIndex == index){
					return;
				}
				// Pauses playback only when the view is leaving the video item, which can only be
				// index 0.
				if(IsVideoItem(m_CurrentItemIndex) && m_BannerVideo != null){
					m_BannerVideo.PauseVideo();
				}
				m_CurrentItemIndex = index;
				// The footer is 1-based: index 2 of 5 items shows "3/5".
				PageFooter.asTextField.text = string.Format("{0}/{1}", (index + 1), ItemList.asList.numItems);
				controller_ItemController.SetSelectedIndex(GetItemControllerIndex(index));
			});
			BtnSave.onClick.Add (()=>{
				// Takes the list child at the current index, so with a video present, picture n
				// sits at index n+1.
				var item = ItemList.asList.GetChildAt(m_CurrentItemIndex);
				var bannerItem = item.asCom.GetListItemByGComponent<Common_BannerPictrue>();
				bannerItem.SaveToGallery();
			});
			BtnMasterMap.onClick.Add (()=>{
				var item = ItemList.asList.GetChildAt(m_CurrentItemIndex);
				var bannerItem = item.asCom.GetListItemByGComponent<Common_BannerPictrue>();
				bannerItem.LoadMasterMap();
			});
		}


		/// <summary>
		/// Page 0 of ItemController is for the video item and page 1 for pictures.
		/// </summary>
		private int GetItemControllerIndex(int itemIndex){
			return IsVideoItem (itemIndex) ? 0 : 1;
		}

		private bool IsVideoItem(int index){
			// Only index 0 can be the video, and only when a VideoUrl is present.
			return index == 0 && !string.IsNullOrEmpty (m_Data.VideoUrl);
		}

		private void RefreshView(){
			// Clears old items first so that rebuilding does not append duplicates.
			RemoveAllItems ();
			if (!string.IsNullOrEmpty (m_Data.VideoUrl)) {
				m_BannerVideo = ItemList.asList.AddItembyUrl<Common_BannerVideo> (new Common_BannerVideoData () {VideoUrl = m_Data.VideoUrl, VideoThumbnailUrl = m_Data.VideoThumbnailUrl, DataOwner = TalriRel.DataDefine.Owner.DetailFullScreen});
			}
			for (int i = 0; i < m_Data.Banners.Count; i++) {
				ItemList.asList.AddItembyUrl<Common_BannerPictrue> (new Common_BannerPictrueData () {BannerUrl = m_Data.Banners[i].Url, Size = m_Data.Banners[i].Size});

			}
			// Index 0 is already the list start, so no scroll is needed for it.
			if (m_Data.ItemIndex != 0) {
				ItemList.asList.ScrollToView (m_Data.ItemIndex);
			}
			m_CurrentItemIndex = m_Data.ItemIndex;
			controller_ItemController.SetSelectedIndex(GetItemControllerIndex(m_CurrentItemIndex));
			// Sets the same 1-based footer as the scroll handler, so it is correct before any
			// scrolling happens.
			PageFooter.asTextField.text = string.Format("{0}/{1}", (m_CurrentItemIndex + 1), ItemList.asList.numItems);
		}

		private void RemoveAllItems(){
			// Removes from the front until the list is empty, returning each child to the pool.
			while (ItemList.asList.numItems > 0) {
				ItemList.asList.RemoveChildToPoolAt (0);
			}
		}
	}
}
