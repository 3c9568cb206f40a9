/*
 * Assembles the app detail screen from a Details_AppDetailData. InitUI logs the app name and
 * switches to full screen. It then attaches an app-info component to Detail_App and a video/banner
 * panel to Detail_VideoPic, passing the video URL, banners, app id and starting item index. The
 * Detail_Html_Data loader is set up as the web view's output before the HTML description is
 * loaded. The remaining lifecycle overrides are empty or only call the base.
 */
namespace QFramework
{
	using UnityEngine;
	using FairyGUI;
	using Telvetra.TalriRel.WebView;

	public class Details_AppDetail : FGUIBehaviour
	{
		private GObject data_Detail_Bg;
		private GObject data_Detail_VideoPic;
		private GObject data_Detail_App;
		private GObject data_AppInfo;
		private GObject data_Comment;
		private GObject data_Detail_Line;
		private GObject data_Title;
		private GObject data_Time;
		private GObject data_Update_Info;
		private GObject data_Detail_Html_Data;
		private Details_AppDetailData m_Data;
		private static string url = "ui://f4h9hexug3fo14";

		private GObject Detail_Bg{
			get{
				if (data_Detail_Bg == null) {
					data_Detail_Bg = m_Component.GetChild ("Detail_Bg");
				}
				return data_Detail_Bg;
			}
		}

		private GObject Detail_VideoPic{
			get{
				if (data_Detail_VideoPic == null) {
					data_Detail_VideoPic = m_Component.GetChild ("Detail_VideoPic");
				}
				return data_Detail_VideoPic;
			}
		}

		private GObject Detail_App{
			get{
				if (data_Detail_App == null) {
					data_Detail_App = m_Component.GetChild ("Detail_App");
				}
				return data_Detail_App;
			}
		}

		private GObject AppInfo{
			get{
				if (data_AppInfo == null) {
					data_AppInfo = m_Component.GetChild ("AppInfo");
				}
				return data_AppInfo;
			}
		}

		private GObject Comment{
			get{
				if (data_Comment == null) {
					data_Comment = m_Component.GetChild ("Comment");
				}
				return data_Comment;
			}
		}

		private GObject Detail_Line{
			get{
				if (data_Detail_Line == null) {
					data_Detail_Line = m_Component.GetChild ("Detail_Line");
				}
				return data_Detail_Line;
			}
		}

		private GObject Title{
			get{
				if (data_Title == null) {
					data_Title = m_Component.GetChild ("Title");
				}
				return data_Title;
			}
		}

		private GObject Time{
			get{
				if (data_Time == null) {
					data_Time = m_Component.GetChild ("Time");
				}
				return data_Time;
			}
		}

		private GObject Update_Info{
			get{
				if (data_Update_Info == null) {
					data_Update_Info = m_Component.GetChild ("Update_Info");
				}
				return data_Update_Info;
			}
		}

		private GObject Detail_Html_Data{
			get{
				if (data_Detail_Html_Data == null) {
					data_Detail_Html_Data = m_Component.GetChild ("Detail_Html_Data");
				}
				return data_Detail_Html_Data;
			}
		}

		public static string Url{
			get{ return url; }
		}

		protected override void InitUI (IUIData uiData = null)
		{
			m_Data = uiData as Details_AppDetailData;
			// With null or wrong-type data, nothing is built and full-screen mode is not set.
			if (m_Data == null) {
				return;
			}
			Debug.LogFormat ("appname： {0}", m_Data.Info.AppName);
			this.SetFullScreen ();
			Detail_App.AddCom<Details_Detail_AppInfo> (new Details_Detail_AppInfoData (){detailInfo = m_Data.Info});
			// ItemIndex is forwarded so the panel can scroll to that banner when it starts.
			Detail_VideoPic.AddCom<Details_Video_Panel> (new Details_Video_PanelData () { VideoUrl = m_Data.Info.VideoUrl, Banners = m_Data.Info.Banners, appId = m_Data.Info.AppId, ItemIndex = m_Data.ItemIndex });
			// The loader is configured and handed to WebViewManager as its output before the HTML
			// load on the next line.
			InitHtmlDetail ();
			// Details_Detail_AppInfo.InitUI also passes this same AppDesc to LoadWebViewHtml.
			WebViewManager.Instance.LoadWebViewHtml (m_Data.Info.AppDesc);
		}

		private void InitHtmlDetail(){
			// Creates a new material using Unity's built-in "UI/Default" shader each time this
			// runs.
			var mt = new Material (Shader.Find ("UI/Default"));
			var loader = this.Detail_Html_Data.asLoader;
			loader.fill = FillType.ScaleFree;
			// Starts with FairyGUI's empty texture and scales freely, centred both ways.
			loader.texture = NTexture.Empty;
			loader.material = mt;
			loader.align = AlignType.Center;
			loader.verticalAlign = VertAlignType.Middle;
			// Hands the first child GameObject under the loader's display object to the web view
			// manager as its output target.
			WebViewManager.Instance.SetOutputObject (loader.displayObject.gameObject.transform.GetChild (0).gameObject);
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
			// Prefixes the message with the class name as a tag.
			Debug.Log ("[Details_AppDetail:]" + content);
		}
	}
}
