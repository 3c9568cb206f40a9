/*
 * A list row for one app card. SetData fills name, description, developer and size from a
 * Common_AppCardData. It calls Show once the icon has loaded, or at once when there is no icon
 * URL. InitUI does nothing, so row content comes only through SetData. OpenGetWindows builds a
 * Discovery_AppGet popup from m_Data, which nothing in this class assigns.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using TalriRel.PictureLoad;

	public class Discovery_AppItem : FGUIBehaviour
	{
		private GObject data_text_AppName;
		private GObject data_text_gameType;
		private GObject data_text_Size;
		private GObject data_text_developer;
		private GObject data_n7;
		private GObject data_n8;
		private GObject data_icon;
		private Discovery_AppItemData m_Data;
		private static string url = "ui://e22p039blnyp6";

		private GObject text_AppName{
			get{
				if (data_text_AppName == null) {
					data_text_AppName = m_Component.GetChild ("text_AppName");
				}
				return data_text_AppName;
			}
		}

		private GObject text_gameType{
			get{
				if (data_text_gameType == null) {
					data_text_gameType = m_Component.GetChild ("text_gameType");
				}
				return data_text_gameType;
			}
		}

		private GObject text_Size{
			get{
				if (data_text_Size == null) {
					data_text_Size = m_Component.GetChild ("text_Size");
				}
				return data_text_Size;
			}
		}

		private GObject text_developer{
			get{
				if (data_text_developer == null) {
					data_text_developer = m_Component.GetChild ("text_developer");
				}
				return data_text_developer;
			}
		}

		private GObject n7{
			get{
				if (data_n7 == null) {
					data_n7 = m_Component.GetChild ("n7");
				}
				return data_n7;
			}
		}

		private GObject n8{
			get{
				if (data_n8 == null) {
					data_n8 = m_Component.GetChild ("n8");
				}
				return data_n8;
			}
		}

		private GObject icon{
			get{
				if (data_icon == null) {
					data_icon = m_Component.GetChild ("icon");
				}
				return data_icon;
			}
		}

		public static string Url{
			get{ return url; }
		}

		/// <summary>
		/// Left empty; content arrives through SetData instead.
		/// </summary>
		protected override void InitUI (IUIData uiData = null)
		{
			
		}

		private void OpenGetWindows(){
			// Opens the popup with 6 and passes the name, download path and icon path from m_Data.
			FUIMgr.OpenPanel<Discovery_AppGet>(6, new Discovery_AppGetData () {
				AppName = m_Data.AppName,
				DownUrl = m_Data.DownPath,
				IconPath = m_Data.IconPath
			});
		}

		/// <summary>
		/// A null argument returns before anything is filled, so Show is not called.
		/// </summary>
		public void SetData(Common_AppCardData uiData = null){
			if (uiData == null) {
				return;
			}
			text_AppName.text = uiData.AppName;
			// The description text goes into the text_gameType field.
			text_gameType.text = uiData.Description;
			text_developer.text = uiData.Developer;
			// The size is shown as plain ToString(), with no unit added.
			text_Size.text = uiData.AppSize.ToString ();
			if (!string.IsNullOrEmpty (uiData.IconUrl)) {
				// Show waits for the icon load callback, so the row appears with its icon in
				// place.
				LoadPictures.Instance.SetPictures (uiData.IconUrl, icon, () => {
					Show ();
				}, true);
			} else {
				Show ();
			}
		}

		protected override void ProcessMsg (int eventId, QMsg msg)
		{
		}

		protected override void RegisterUIEvent ()
		{
		}

		protected override void OnShow ()
		{
			base.OnShow ();
		}

		protected override void OnHide ()
		{
			base.OnHide ();
		}

		private void ShowLog (string content)
		{
			Debug.Log ("[Discovery_AppItem:]" + content);
		}
	}
}
