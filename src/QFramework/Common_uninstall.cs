/*
 * A panel that stores its Common_uninstallData in InitUI and looks up the children n0 and n1 on
 * first use. It registers no events, handles no messages, and shows and hides through the base
 * class.
 */
using UnityEngine;
using QFramework;
using FairyGUI;

namespace QFramework
{
	// Generate Id:2266d87b-e300-41e7-9a69-ed0d1294c276
	public class Common_uninstall : FGUIBehaviour
	{
		FairyGUI.GObject data_n0;
		FairyGUI.GObject data_n1;
		public static string Url
		{
			get
			{
				return url;
			}
		}

		private Common_uninstallData m_Data;
		private static string url = "ui://ko29ehaqpttij";
		FairyGUI.GObject n0
		{
			get
			{
				if(data_n0 == null)
				{
					data_n0 = m_Component.GetChild("n0");
				}
				return data_n0;
			}
		}
		
		FairyGUI.GObject n1
		{
			get
			{
				if(data_n1 == null)
				{
					data_n1 = m_Component.GetChild("n1");
				}
				return data_n1;
			}
		}
		
		protected override void InitUI(IUIData uiData = null)
		{
			m_Data = uiData as Common_uninstallData;
		}
		

		protected override void ProcessMsg (int eventId,QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		protected override void OnShow ()
		{
			base.OnShow();
		}

		protected override void OnHide ()
		{
			base.OnHide();
		}

		/// <summary>
		/// Prefixes messages with the class name before logging them through Unity.
		/// </summary>
		private void ShowLog(string content)
		{
			Debug.Log("[Common_uninstall:]"+content);
		}
	}
}
