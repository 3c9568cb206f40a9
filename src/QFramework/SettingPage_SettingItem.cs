using FairyGUI;
using UnityEngine;

namespace QFramework
{
	/// <summary>
	/// Backs one row of the settings list. Child objects are looked up by name on first use and
	/// cached once found, while controllers are looked up on every access. SetVersionsValue is the
	/// only member with its own behaviour: the main settings page calls it for row 3 to show the
	/// version text. The lifecycle hooks only pass through to the base class.
	/// </summary>
	public class SettingPage_SettingItem : FGUIBehaviour
	{
		public static string Url
		{ get { return url; } }
		GObject data_n1;
		GObject data_n2;
		GObject data_n3;
		GObject data_title;
		GObject data_n6;
		GObject data_text_flag;
		GObject data_icon;
		static string url = "ui://i0sknmpngv1xx";
		/// <summary>
		/// The controller is not cached; each access runs GetController again.
		/// </summary>
		Controller controller_ShowFlag
		{
			get { return m_Component.GetController("ShowFlag"); }
		}
		Controller controller_button
		{
			get { return m_Component.GetController("button"); }
		}
		GObject n1
		{
			get{
				if (data_n1 == null) {
					data_n1 = m_Component.GetChild ("n1");
				}
				return data_n1;
			}
		}
		GObject n2
		{
			get{
				if (data_n2 == null) {
					data_n2 = m_Component.GetChild ("n2");
				}
				return data_n2;
			}
		}
		GObject n3
		{
			get{
				if (data_n3 == null) {
					data_n3 = m_Component.GetChild ("n3");
				}
				return data_n3;
			}
		}
		GObject title
		{
			get{
				if (data_title == null) {
					data_title = m_Component.GetChild ("title");
				}
				return data_title;
			}
		}
		GObject n6
		{
			get{
				if (data_n6 == null) {
					data_n6 = m_Component.GetChild ("n6");
				}
				return data_n6;
			}
		}
		GObject text_flag
		{
			get{
				if (data_text_flag == null) {
					data_text_flag = m_Component.GetChild ("text_flag");
				}
				return data_text_flag;
			}
		}
		GObject icon
		{
			get{
				if (data_icon == null) {
					data_icon = m_Component.GetChild ("icon");
				}
				return data_icon;
			}
		}
		private SettingPage_SettingItemData m_Data;
		protected override void InitUI(IUIData uiData = null)
		{
			// The as-cast leaves m_Data null when the passed data is of any other type, including
			// when none is passed.
			m_Data = uiData as SettingPage_SettingItemData;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		/// <summary>
		/// The controller switch happens even when version is null; the text is then left as it
		/// was. The settings page passes "v" plus Application.version, for example "v1.0".
		/// </summary>
		public void SetVersionsValue(string version = null)
		{
			controller_ShowFlag.selectedIndex = 1;
			if (version != null)
			{
				text_flag.text = version;
			}
			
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
			Debug.Log("[SettingPage_SettingItem:]"+content);
		}
 }
}
