/*
 * A masked app-icon component with lazy lookups for its mask and mask_Icon children. InitUI only
 * stores the cast data, and the lifecycle overrides add nothing beyond the base calls.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;

	public class Details_Mask_APPicon : FGUIBehaviour
	{
		private GObject data_mask;
		private GObject data_mask_Icon;
		/// <summary>
		/// Not read anywhere in this class.
		/// </summary>
		private Details_Mask_APPiconData m_Data;
		private static string url = "ui://f4h9hexuer1zq";

		private GObject mask{
			get{
				if (data_mask == null) {
					data_mask = m_Component.GetChild ("mask");
				}
				return data_mask;
			}
		}

		private GObject mask_Icon{
			get{
				if (data_mask_Icon == null) {
					data_mask_Icon = m_Component.GetChild ("mask_Icon");
				}
				return data_mask_Icon;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			// "as" gives null when uiData is null or of another type.
			m_Data = uiData as Details_Mask_APPiconData;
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
			Debug.Log ("[Details_Mask_APPicon:]" + content);
		}
	}
}
