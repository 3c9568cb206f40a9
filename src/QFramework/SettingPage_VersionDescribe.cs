/*
 * Wraps a FairyGUI component with a single text child, text_versiondescribe, which is looked up by
 * name and cached once found. InitUI keeps the passed data only when it is a
 * SettingPage_VersionDescribeData. No events are registered, and the show and hide hooks defer to
 * the base class.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
	public class SettingPage_VersionDescribe : FGUIBehaviour
	{
		public static string Url
		{ get { return url; } }
		GObject data_text_versiondescribe;
		static string url = "ui://i0sknmpnvsx813";
		GObject text_versiondescribe
		{
			get{
				if (data_text_versiondescribe == null) {
					data_text_versiondescribe = m_Component.GetChild ("text_versiondescribe");
				}
				return data_text_versiondescribe;
			}
		}
		private SettingPage_VersionDescribeData m_Data;
		protected override void InitUI(IUIData uiData = null)
		{
			m_Data = uiData as SettingPage_VersionDescribeData;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		protected override void OnShow()
		{
			base.OnShow();
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		void ShowLog(string content)
		{
			Debug.Log("[SettingPage_VersionDescribe:]"+content);
		}
 }
}
