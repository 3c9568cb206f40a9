/*
 * Fills the app info header from a Details_Detail_AppInfoData. It sets developer, name, package
 * size and icon, and a Get button that opens the Discovery_AppGet popup. InitUI stores the data,
 * calls SetAppInfo, and then loads the app's HTML description into the web view. SetAppInfo is
 * public, so callers can apply new data after init.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using TalriRel.Uitl;
	using TalriRel.PictureLoad;
	using TalriRel.DataDefine;
	using Telvetra.TalriRel.WebView;

	public class Details_Detail_AppInfo : FGUIBehaviour
	{
		private GObject data_Bg;
		private GObject data_Icon_Mask;
		private GObject data_AppName;
		private GObject data_GetBtn;
		private GObject data_Category_package_size;
		private GObject data_Developer;
		/// <summary>
		/// Set in InitUI; the Get button's click handler reads this field at click time.
		/// </summary>
		private Details_Detail_AppInfoData m_Data;
		private static string url = "ui://f4h9hexug3fo15";

		private GObject Bg{
			get{
				if (data_Bg == null) {
					data_Bg = m_Component.GetChild ("Bg");
				}
				return data_Bg;
			}
		}

		private GObject Icon_Mask{
			get{
				if (data_Icon_Mask == null) {
					data_Icon_Mask = m_Component.GetChild ("Icon_Mask");
				}
				return data_Icon_Mask;
			}
		}

		private GObject AppName{
			get{
				if (data_AppName == null) {
					data_AppName = m_Component.GetChild ("AppName");
				}
				return data_AppName;
			}
		}

		private GObject GetBtn{
			get{
				if (data_GetBtn == null) {
					data_GetBtn = m_Component.GetChild ("GetBtn");
				}
				return data_GetBtn;
			}
		}

		private GObject Category_package_size{
			get{
				if (data_Category_package_size == null) {
					data_Category_package_size = m_Component.GetChild ("Category_package_size");
				}
				return data_Category_package_size;
			}
		}

		private GObject Developer{
			get{
				if (data_Developer == null) {
					data_Developer = m_Component.GetChild ("Developer");
				}
				return data_Developer;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			m_Data = uiData as Details_Detail_AppInfoData;
			SetAppInfo (m_Data);
			WebViewManager.Instance.LoadWebViewHtml (m_Data.detailInfo.AppDesc);
		}

		/// <summary>
		/// Fields are filled from the data argument, but the click handler reads m_Data instead.
		/// The two match only when this is called from InitUI.
		/// </summary>
		public void SetAppInfo(Details_Detail_AppInfoData data){
			Developer.text = data.detailInfo.Developer;
			AppName.text = data.detailInfo.AppName;
			// The text shows PackageSzie as plain ToString(), with no unit or formatting added.
			Category_package_size.text = data.detailInfo.PackageSzie.ToString();
			SetIcon (data.detailInfo.Icon2D);
			// The caption comes from Uitl.BtnGetCaption, using the package name and price.
			GetBtn.asCom.GetChild ("Title").asTextField.text = Uitl.BtnGetCaption (data.detailInfo.PackageName, data.detailInfo.AppPrice);
			GetBtn.onClick.Add (() => {
				// Opens the popup with no initial data, then calls Init on it with name, download
				// URL and icon path.
				FUIMgr.OpenPanel<Discovery_AppGet>(2, null).Init(new Discovery_AppGetData(){AppName = m_Data.detailInfo.AppName,DownUrl = m_Data.detailInfo.DownloadUrl, IconPath = m_Data.detailInfo.Icon2D});
			});
		}

		public void SetIcon(string url){
			// Logs a message when the Icon_Mask child is not found.
			if (Icon_Mask == null) {
				Log.I ("IconMask丢失");
			}
			// The picture is loaded into the mask_Icon child nested inside Icon_Mask.
			LoadPictures.Instance.SetPictures (url, Icon_Mask.asCom.GetChild("mask_Icon") ,null,true);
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
			Debug.Log ("[Details_Detail_AppInfo:]" + content);
		}
	}
}
