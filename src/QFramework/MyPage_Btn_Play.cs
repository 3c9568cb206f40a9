/*
 * Wraps the play button component: it keeps the data passed at init and exposes the button label
 * as Caption, which is read from and written to the text field of child n6.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework
{
	public class MyPage_Btn_Play : FGUIBehaviour
	{
		private GObject data_n7;
		private GObject data_n5;
		private GObject data_n6;

		/// <summary>
		/// Unlike the children, the controller is looked up again on every read.
		/// </summary>
		private Controller controller_button { get { return m_Component.GetController("button"); } }

		private GObject n7 { get { if (data_n7 == null) { data_n7 = m_Component.GetChild("n7"); } return data_n7; } }
		private GObject n5 { get { if (data_n5 == null) { data_n5 = m_Component.GetChild("n5"); } return data_n5; } }
		private GObject n6 { get { if (data_n6 == null) { data_n6 = m_Component.GetChild("n6"); } return data_n6; } }
		

		private static string url = "ui://be2xdczja8chk";
public static string Url =>url;
MyPage_Btn_PlayData m_Data;
public string Caption
{
	get
	{
	// Caption goes through asTextField, so n6 must be a text field for reads and writes to work.
	return n6.asTextField.text;
	}
	set
	{
	n6.asTextField.text = value;
	}
}


protected override void InitUI(IUIData uiData = null) {
m_Data = uiData as MyPage_Btn_PlayData;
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
	Debug.Log("[MyPage_Btn_Play:]"+content);
}

	}
}
