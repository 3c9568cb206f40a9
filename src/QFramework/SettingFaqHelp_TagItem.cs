/*
 * Behaviour for a FAQ tag entry that only keeps the data passed at init; message handling and
 * event registration are empty, and show and hide defer to the base class.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework
{
	public class SettingFaqHelp_TagItem : FGUIBehaviour
	{
		private GObject data_title;
		private GObject data_n4;

		/// <summary>
		/// Fetched from the component on each read rather than cached like the children.
		/// </summary>
		private Controller controller_button { get { return m_Component.GetController("button"); } }

		private GObject title { get { if (data_title == null) { data_title = m_Component.GetChild("title"); } return data_title; } }
		private GObject n4 { get { if (data_n4 == null) { data_n4 = m_Component.GetChild("n4"); } return data_n4; } }
		

		private static string url = "ui://thkvdt3fqqumb";
public static string Url =>url;
SettingFaqHelp_TagItemData m_Data;

protected override void InitUI(IUIData uiData = null) {
m_Data = uiData as SettingFaqHelp_TagItemData;
}
protected override void ProcessMsg(int eventId, QMsg msg) {


}

protected override void RegisterUIEvent() {



}
protected override void OnShow()
{
	base.OnShow();
}

protected override void OnHide()
{
	base.OnHide();
}

void ShowLog(string content){
	Debug.Log("[SettingFaqHelp_TagItem:]"+content);
}

	}
}
