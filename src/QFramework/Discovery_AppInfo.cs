/*
 * A component with lazy lookups for an app-item list and a banner image. InitUI only stores the
 * cast data, and the remaining overrides do nothing beyond the base calls.
 */
namespace QFramework {
	using UnityEngine;
	using FairyGUI;
	using TalriRel.DataDefine;

	public class Discovery_AppInfo : FGUIBehaviour {
		private GObject data_list_AppItem;
		private GObject data_Img_Banner;
		/// <summary>
		/// Not read anywhere in this class.
		/// </summary>
		private Discovery_AppInfoData m_Data;
		private static string url = "ui://e22p039bk7umq";

		private GObject list_AppItem {
			get {
				if (data_list_AppItem == null) {
					data_list_AppItem = m_Component.GetChild ("list_AppItem");
				}
				return data_list_AppItem;
			}
		}

		private GObject Img_Banner {
			get {
				if (data_Img_Banner == null) {
					data_Img_Banner = m_Component.GetChild ("Img_Banner");
				}
				return data_Img_Banner;
			}
		}

		public static string Url {
			get { return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			// Null when uiData is null or is not a Discovery_AppInfoData.
			m_Data = uiData as Discovery_AppInfoData;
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
			// Prefixes the message with the class tag.
			Debug.Log ("[Discovery_AppInfo:]" + content);
		}
	}
}
