/*
 * Shows the FAQ panel. It requests FAQ entries and rebuilds the question list from each RefreshFQA
 * message, showing at most ShowCount entries. Each pull-up release raises ShowCount by 5 before
 * asking again, and the back button destroys the panel.
 */
using UnityEngine;
using FairyGUI;
using Google.Protobuf.Collections;

namespace QFramework
{
	public class SettingFaqHelp_Main : FGUIBehaviour
	{
		private GObject data_n4;
		private GObject data_btn_back;
		private GObject data_title;
		private GObject data_btn_more;
		private GObject data_list_Tag;
		private GObject data_list_Qusetion;

		
private string[] TagList = { "Hardware", "Platform", "AR" };
		private GObject n4 { get { if (data_n4 == null) { data_n4 = m_Component.GetChild("n4"); } return data_n4; } }
		private GObject btn_back { get { if (data_btn_back == null) { data_btn_back = m_Component.GetChild("btn_back"); } return data_btn_back; } }
		private GObject title { get { if (data_title == null) { data_title = m_Component.GetChild("title"); } return data_title; } }
		private GObject btn_more { get { if (data_btn_more == null) { data_btn_more = m_Component.GetChild("btn_more"); } return data_btn_more; } }
		private GObject list_Tag { get { if (data_list_Tag == null) { data_list_Tag = m_Component.GetChild("list_Tag"); } return data_list_Tag; } }
		private GObject list_Qusetion { get { if (data_list_Qusetion == null) { data_list_Qusetion = m_Component.GetChild("list_Qusetion"); } return data_list_Qusetion; } }
		

		private static string url = "ui://thkvdt3fqqum0";
public static string Url =>url;
/// <summary>
/// How many FAQ entries may be shown; set to 5 at event registration and lowered to the reply size
/// when a reply is shorter.
/// </summary>
int ShowCount;
SettingFaqHelp_MainData m_Data;

protected override void InitUI(IUIData uiData = null) {
m_Data = uiData as SettingFaqHelp_MainData;
data_btn_back = data_list_Qusetion = null; // a pooled panel comes back on a new component
this.SetFullScreen();
// Resetting the cached children above must come before this access, so list_Qusetion is fetched
// from the current component.
m_Component.fairyBatching = true;
(list_Qusetion.asList).scrollPane.onPullUpRelease.Add(OnUpRefresh);

}
protected override void ProcessMsg(int eventId, QMsg msg) {
switch (eventId)
{
	case (int)SettingViewID.RefreshFQA:
			// The list is rebuilt from scratch on every reply, returning old items to the pool.
			list_Qusetion.asList.RemoveChildrenToPool();
		int index = 0;
		(((msg as DataMsg).GetData[0] as Google.Protobuf.Collections.RepeatedField<global::FqaInfo>)).ForEach((x) =>
		{
			// index counts every entry in the reply, including ones past ShowCount.
			if(index++ < ShowCount)
				list_Qusetion.asList.AddItembyUrl<SettingFaqHelp_SettingFaqHelpItem>(

				new SettingFaqHelp_SettingFaqHelpItemData()
				{
					id = x.Id,
					questions = x.Question,
					answers = x.Answer
				});
		});
		
		// When fewer items than ShowCount arrive, this sets ShowCount to index, the number of
		// items received.
		if(index < ShowCount)
			ShowCount -= ShowCount - index ;
		break;
}

}

void OnUpRefresh()
{
// For example, after a reply of 7 entries with ShowCount 10, ShowCount is 7 and a pull-up makes it
// 12.
ShowCount+=5;
AskFQA();
}

// The FAQ type asked for is 3, as in MirageProxyTest.
void AskFQA()
{
	SendMsg(QMsg.Allocate<DataMsg>(SettingEventID.FQA).Init(J => { J.SetData(3); }));
}


protected override void RegisterUIEvent() {

	this.RegisterEvents<SettingViewID>(SettingViewID.RefreshFQA);
		// ShowCount must be set before the first AskFQA so the first reply fills up to 5 items.
		ShowCount = 5;
		btn_back.onClick.Add(()=>
		{
			FUIMgr.DestroyPanle<SettingFaqHelp_Main>();
		});
		AskFQA();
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
	Debug.Log("[SettingFaqHelp_Main:]"+content);
}

	}
}
