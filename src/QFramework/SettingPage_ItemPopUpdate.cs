/*
 * Update prompt shown full screen. Init fills the version text and description, then picks page 0
 * of IsUpdate when an update is needed. Otherwise it picks page 1 and starts a sequence that
 * destroys the panel after Delay(3). isUpdate is set by both buttons, OnHide and InitFunc, and it
 * is the condition passed to DisposeWhen on that sequence. The update button also opens
 * m_Data.url.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework
{
	public class SettingPage_ItemPopUpdate : FGUIBehaviour
	{
		private GObject data_n1;
		private GObject data_n0;
		private GObject data_n2;
		private GObject data_text_version;
		private GObject data_n4;
		private GObject data_btn_Update;
		private GObject data_btn_Cancel;
		private GObject data_Com_TextVersionDescribe;
		private GObject data_n15;
		private GObject data_n16;

		private Controller controller_IsUpdate { get { return m_Component.GetController("IsUpdate"); } }

		private GObject n1 { get { if (data_n1 == null) { data_n1 = m_Component.GetChild("n1"); } return m_Component.GetChild("n1"); } }
		private GObject n0 { get { if (data_n0 == null) { data_n0 = m_Component.GetChild("n0"); } return m_Component.GetChild("n0"); } }
		private GObject n2 { get { if (data_n2 == null) { data_n2 = m_Component.GetChild("n2"); } return m_Component.GetChild("n2"); } }
		private GObject text_version { get { if (data_text_version == null) { data_text_version = m_Component.GetChild("text_version"); } return m_Component.GetChild("text_version"); } }
		private GObject n4 { get { if (data_n4 == null) { data_n4 = m_Component.GetChild("n4"); } return m_Component.GetChild("n4"); } }
		private GObject btn_Update { get { return m_Component.GetChild("btn_Update"); } }
		private GObject btn_Cancel { get { if (data_btn_Cancel == null) { data_btn_Cancel = m_Component.GetChild("btn_Cancel"); } return m_Component.GetChild("btn_Cancel"); } }
		private GObject Com_TextVersionDescribe { get { if (data_Com_TextVersionDescribe == null) { data_Com_TextVersionDescribe = m_Component.GetChild("Com_TextVersionDescribe"); } return m_Component.GetChild("Com_TextVersionDescribe"); } }
		private GObject n15 { get { if (data_n15 == null) { data_n15 = m_Component.GetChild("n15"); } return m_Component.GetChild("n15"); } }
		private GObject n16 { get { if (data_n16 == null) { data_n16 = m_Component.GetChild("n16"); } return m_Component.GetChild("n16"); } }
		

		private static string url = "ui://i0sknmpnk7gwy";
public static string Url =>url;
	/// <summary>
	/// Reset to false at each init; becomes true on any close path or in InitFunc.
	/// </summary>
	bool isUpdate;
			/// <summary>
			/// When true at init, btn_Cancel is made invisible and disabled.
			/// </summary>
			bool CoerceUpdate;
SettingPage_ItemPopUpdateData m_Data;

protected override void InitUI(IUIData uiData = null) {
isUpdate = false;
m_Data = uiData as SettingPage_ItemPopUpdateData;
	this.SetFullScreen();
// Init requires uiData to be a SettingPage_ItemPopUpdateData, since m_Data is read directly.
if (!m_Data.isNeedUpdata)
{
    global::ClySequence.OverallSequence()
        .Delay(3)
        .Event(() =>
        {
            FUIMgr.DestroyPanle<SettingPage_ItemPopUpdate>();
        })
        .Begin()
        .DisposeWhen(() => { return isUpdate; });

    controller_IsUpdate.selectedIndex = 1;
}
else
{
    controller_IsUpdate.selectedIndex = 0;
}

if (CoerceUpdate)
{
    // Alpha 0 hides the button, and enabled false stops it taking clicks.
    btn_Cancel.displayObject.alpha = 0;
    btn_Cancel.enabled = false;
}

Com_TextVersionDescribe.asCom.GetChild("text_versiondescribe").text = m_Data.VersionInfo;
 text_version.text = m_Data.VersionStr;
}

protected override void ReleaseData()
	{
		// After release, InitFunc skips its action because m_Data is null.
		m_Data = null;
	}


	/// <summary>
	/// Passes the current data to action only while m_Data is set, and marks isUpdate either way.
	/// </summary>
	public void InitFunc(System.Action<SettingPage_ItemPopUpdateData> action)
	{
		if (m_Data != null)
		{
			action?.Invoke(m_Data);
		}
		isUpdate = true;
	}

protected override void ProcessMsg(int eventId, QMsg msg) {

}

protected override void RegisterUIEvent() {

btn_Cancel.onClick.Add(()=>
{
isUpdate = true;
FUIMgr.DestroyPanle<SettingPage_ItemPopUpdate>();
});

btn_Update.onClick.Add(()=>{
// Setting isUpdate before destroying ties this close to the DisposeWhen condition.
isUpdate = true;
FUIMgr.DestroyPanle<SettingPage_ItemPopUpdate>();
Application.OpenURL(m_Data.url);
});


}
protected override void OnShow()
{
	base.OnShow();
}

protected override void OnHide()
{
	// Any hide sets isUpdate, so the auto-close condition is met once the panel is hidden by other
	// means.
	isUpdate = true;
	base.OnHide();
}

void ShowLog(string content){
	Debug.Log("[SettingPage_ItemPopUpdate:]"+content);
}

	}
}
