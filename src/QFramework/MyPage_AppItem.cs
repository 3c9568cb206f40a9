using UnityEngine;
using FairyGUI;

namespace QFramework
{
	public class MyPage_AppItem : FGUIBehaviour
	{
		private GObject data_n7;
		private GObject data_n8;
		private GObject data_icon;
		private GObject data_text_AppName;
		private GObject data_text_gameType;
		private GObject data_text_Size;
		private GObject data_text_developer;

		/// <summary>
		/// Each child getter looks the child up by name on first use and keeps it in the matching
		/// data_ field, so later reads skip GetChild. A field stays cached until something sets it
		/// back to null.
		/// </summary>
		private GObject n7 { get { if (data_n7 == null) { data_n7 = m_Component.GetChild("n7"); } return data_n7; } }
		private GObject n8 { get { if (data_n8 == null) { data_n8 = m_Component.GetChild("n8"); } return data_n8; } }
		private GObject icon { get { if (data_icon == null) { data_icon = m_Component.GetChild("icon"); } return data_icon; } }
		private GObject text_AppName { get { if (data_text_AppName == null) { data_text_AppName = m_Component.GetChild("text_AppName"); } return data_text_AppName; } }
		private GObject text_gameType { get { if (data_text_gameType == null) { data_text_gameType = m_Component.GetChild("text_gameType"); } return data_text_gameType; } }
		private GObject text_Size { get { if (data_text_Size == null) { data_text_Size = m_Component.GetChild("text_Size"); } return data_text_Size; } }
		private GObject text_developer { get { if (data_text_developer == null) { data_text_developer = m_Component.GetChild("text_developer"); } return data_text_developer; } }
		

		private static string url = "ui://be2xdczji7ugz";
public static string Url =>url;

MyPage_AppItemData m_Data;
protected override void InitUI(IUIData uiData = null) {

RefreshView(m_Data);
}

		public void RefreshView(MyPage_AppItemData data)
		{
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
	Debug.Log("[MyPage_AppItem:]"+content);
}

	}
}
