/*
 * Fills an app entry in the my-games list. Init attaches a MyPage_Btn_Play behaviour to the
 * BtnPlay child, and RefreshView writes the name, size, developer and button caption, then loads
 * the icon and shows the item.
 */
using UnityEngine;
using FairyGUI;
using TalriRel.PictureLoad;
using TalriRel.Uitl;
namespace QFramework
{
	public class MyPage_Item_App : FGUIBehaviour
	{
		private GObject data_AppIcon;
		private GObject data_BtnPlay;
		private GObject data_AppName;
		private GObject data_AppSize;
		private GObject data_n5;

		

		private GObject AppIcon { get { if (data_AppIcon == null) { data_AppIcon = m_Component.GetChild("AppIcon"); } return data_AppIcon; } }
		private GObject BtnPlay { get { if (data_BtnPlay == null) { data_BtnPlay = m_Component.GetChild("BtnPlay"); } return data_BtnPlay; } }
		private GObject AppName { get { if (data_AppName == null) { data_AppName = m_Component.GetChild("AppName"); } return data_AppName; } }
		private GObject AppSize { get { if (data_AppSize == null) { data_AppSize = m_Component.GetChild("AppSize"); } return data_AppSize; } }
		private GObject n5 { get { if (data_n5 == null) { data_n5 = m_Component.GetChild("n5"); } return data_n5; } }
		

		private static string url = "ui://be2xdczjbwyox";
public static string Url =>url;
MyPage_Btn_Play m_BtnPlay;

MyPage_AppItemData m_Data;
protected override void InitUI(IUIData uiData = null) {
// The play button behaviour must exist before RefreshView runs, because RefreshView sets its
// Caption.
m_BtnPlay = BtnPlay.AddCom<MyPage_Btn_Play>(new MyPage_Btn_PlayData());

// Unless RefreshView ran earlier, m_Data is still null here and the call returns at its null
// check.
RefreshView(m_Data);
}


		public void RefreshView(MyPage_AppItemData data)
		{
			m_Data = data;

			if(m_Data == null) return;
			
			AppName.text = data.AppName;

			// Size and developer share one label; for example, AppSize 120MB and Developer X give
			// "120MB X".
			AppSize.text = string.Format("{0} {1}",data.AppSize,data.Developer);
			m_BtnPlay.Caption = Uitl.BtnGetCaption(data.PackageName,data.AppPrice);


			// The item stays hidden until the icon load calls back; with an empty IconUrl it is
			// shown at once.
			if(m_Data.IconUrl != string.Empty)
				QMonoSingleton<LoadPictures>.Instance.SetPictures(data.IconUrl,AppIcon,()=>{
					Show();
				}, true);
			else
				Show();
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
	Debug.Log("[MyPage_Item_App:]"+content);
}

	}
}
