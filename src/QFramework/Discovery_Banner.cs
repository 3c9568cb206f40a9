/*
 * A banner image that loads its picture from m_Data.Url. When tapped, it sends an AppDetail state
 * change with the banner's AppId and item index 0. The BannerUrl setter stores the new URL and
 * reloads the picture. The AppId setter only stores the value, and the click handler reads m_Data
 * at click time, so it picks up the new id.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using TalriRel.PictureLoad;
	using TalriRel.DataDefine;

	public class Discovery_Banner : FGUIBehaviour
	{
		private GObject data_n0;
		private Discovery_BannerData m_Data;
		private static string url = "ui://e22p039brs7uc";

		private GObject n0{
			get{
				if (data_n0 == null) {
					data_n0 = m_Component.GetChild ("n0");
				}
				return data_n0;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			m_Data = uiData as Discovery_BannerData;
			// InitUI reads m_Data.Url and AppId directly after the cast.
			LoadPictures.Instance.SetPictures (m_Data.Url, n0, null, true);
			n0.onClick.Add (() => {
				// Index 0 opens the detail screen at its first banner item.
				this.StateMachineEvent(QMgrID.ChangeState, MainControl.Transtion.AppDetail, m_Data.AppId, 0);
			});
		}

		public string BannerUrl{
			get{
				return m_Data.Url;
			}
			set {
				// The setter stores the new URL before reloading n0, so the getter and the picture
				// stay in step.
				m_Data.Url = value;
				LoadPictures.Instance.SetPictures (m_Data.Url, n0, null, true);
			}
		}

		public string AppId{
			get {
				return m_Data.AppId;
			}
			set {
				m_Data.AppId = value;
			}
		}
	}
}
