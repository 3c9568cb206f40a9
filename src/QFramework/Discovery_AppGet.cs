/*
 * A download confirmation popup that shows the app's name in quotes and its icon. The Cancel and
 * Download buttons both close the panel through FUIMgr.ClosePanle. Full-screen mode is applied
 * whether or not data was supplied.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using TalriRel.PictureLoad;

	public class Discovery_AppGet : FGUIBehaviour
	{
		private GObject data_n11;
		private GObject data_n3;
		private GObject data_text_Hint;
		private GObject data_Img_Icon;
		private GObject data_text_AppName;
		private GObject data_btn_Cancel;
		private GObject data_btn_Down;
		/// <summary>
		/// Holds the app name, download URL and icon path supplied by the opener.
		/// </summary>
		private Discovery_AppGetData m_Data;
		private static string url = "ui://e22p039bn9uvh";

		private GObject n11{
			get{
				if (data_n11 == null) {
					data_n11 = m_Component.GetChild ("n11");
				}
				return data_n11;
			}
		}

		private GObject n3{
			get{
				if (data_n3 == null) {
					data_n3 = m_Component.GetChild ("n3");
				}
				return data_n3;
			}
		}

		private GObject text_Hint{
			get{
				if (data_text_Hint == null) {
					data_text_Hint = m_Component.GetChild ("text_Hint");
				}
				return data_text_Hint;
			}
		}

		private GObject Img_Icon{
			get{
				if (data_Img_Icon == null) {
					data_Img_Icon = m_Component.GetChild ("Img_Icon");
				}
				return data_Img_Icon;
			}
		}

		private GObject text_AppName{
			get{
				if (data_text_AppName == null) {
					data_text_AppName = m_Component.GetChild ("text_AppName");
				}
				return data_text_AppName;
			}
		}

		private GObject btn_Cancel{
			get{
				if (data_btn_Cancel == null) {
					data_btn_Cancel = m_Component.GetChild ("btn_Cancel");
				}
				return data_btn_Cancel;
			}
		}

		private GObject btn_Down{
			get{
				if (data_btn_Down == null) {
					data_btn_Down = m_Component.GetChild ("btn_Down");
				}
				return data_btn_Down;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			m_Data = uiData as Discovery_AppGetData;
			// With null or wrong-type data, no text, buttons or icon are set up.
			if (m_Data != null) {
				// Char plus string concatenates, so an AppName of Foo is shown as "Foo" with its
				// quotes.
				text_AppName.text = '"' + m_Data.AppName + '"';
				btn_Cancel.onClick.Add (() => {
					FUIMgr.ClosePanle<Discovery_AppGet>();
				});
				btn_Down.onClick.Add (()=>{
					// The Download button only closes the panel; DownUrl is not read in this
					// class.
					FUIMgr.ClosePanle<Discovery_AppGet>();
				});
				LoadPictures.Instance.SetPictures (m_Data.IconPath, Img_Icon, null, true);
			}
			// Runs after the data check, so the panel goes full screen even without data.
			this.SetFullScreen ();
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
			Debug.Log ("[Discovery_AppGet:]" + content);
		}
	}
}
