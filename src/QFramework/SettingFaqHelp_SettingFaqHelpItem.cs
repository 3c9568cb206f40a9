/*
 * One expandable FAQ entry. Init writes the question and answer text and clears every relation on
 * n12. A click ties n12's bottom edge to title_A's bottom while the button controller is at index
 * 1, and removes that tie otherwise.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework
{
	public class SettingFaqHelp_SettingFaqHelpItem : FGUIBehaviour
	{
		private GObject data_n12;
		private GObject data_n16;
		private GObject data_title_Q;
		private GObject data_icon;
		private GObject data_title_A;
		private GObject data_icon2;
		private GObject data_com_Image;
		private GObject data_n17;

		/// <summary>
		/// Looked up on each read, so it reflects the current component.
		/// </summary>
		private Controller controller_button { get { return m_Component.GetController("button"); } }

		private GObject n12 { get { if (data_n12 == null) { data_n12 = m_Component.GetChild("n12"); } return data_n12; } }
		private GObject n16 { get { if (data_n16 == null) { data_n16 = m_Component.GetChild("n16"); } return data_n16; } }
		private GObject title_Q { get { if (data_title_Q == null) { data_title_Q = m_Component.GetChild("title_Q"); } return data_title_Q; } }
		private GObject icon { get { if (data_icon == null) { data_icon = m_Component.GetChild("icon"); } return data_icon; } }
		private GObject title_A { get { if (data_title_A == null) { data_title_A = m_Component.GetChild("title_A"); } return data_title_A; } }
		private GObject icon2 { get { if (data_icon2 == null) { data_icon2 = m_Component.GetChild("icon2"); } return data_icon2; } }
		private GObject com_Image { get { if (data_com_Image == null) { data_com_Image = m_Component.GetChild("com_Image"); } return data_com_Image; } }
		private GObject n17 { get { if (data_n17 == null) { data_n17 = m_Component.GetChild("n17"); } return data_n17; } }
		

		private static string url = "ui://thkvdt3fdmr6d";
public static string Url =>url;
SettingFaqHelp_SettingFaqHelpItemData m_Data;

protected override void InitUI(IUIData uiData = null) {
m_Data = uiData as SettingFaqHelp_SettingFaqHelpItemData;
data_n12 = data_title_Q = data_title_A = null; // a pooled item comes back on a new component

	// m_Data must be a SettingFaqHelp_SettingFaqHelpItemData; the as cast leaves it null otherwise
	// and these reads fail.
	title_Q.text = m_Data.questions;
	title_A.text = m_Data.answers;

// Clearing here stops a reused item from keeping a Bottom_Bottom relation added during an earlier
// use.
n12.relations.ClearAll();
}
protected override void ProcessMsg(int eventId, QMsg msg) {


}

protected override void RegisterUIEvent() {

		this.m_Component.onClick.Add(() => 
		{
			// The handler reads the controller state at each click, so n12's bottom follows
			// title_A's bottom only while index 1 is selected.
			if (controller_button.selectedIndex == 1)
			{
				n12.AddRelation(title_A, RelationType.Bottom_Bottom);
			}
			else
			{
				n12.RemoveRelation(title_A, RelationType.Bottom_Bottom);
			}
		});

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
	Debug.Log("[SettingFaqHelp_SettingFaqHelpItem:]"+content);
}

	}
}
