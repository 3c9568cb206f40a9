/*
 * Drives the my-games page. Init wires the settings, user icon, login and my-games buttons, then
 * sends MyGames and LocalApps messages. RefreshMyGames messages carry AppCard lists, which are
 * merged into m_AppCards by app name and then mirrored into a pooled FairyGUI list of
 * Common_AppCard items that grows or shrinks to match. m_AppCards is cleared only at init and on a
 * my-games click, so lists received in between accumulate. The NoGame controller switches to page
 * 1 only while no cards are held.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using TalriRel.PictureLoad;
using Google.Protobuf;
using System;
using System.Linq;

namespace QFramework
{
	public class MyPage_Main : FGUIBehaviour
	{
		private GObject data_n3;
		private GObject data_GameList;
		private GObject data_BtnMyGames;
		private GObject data_UserIcon;
		private GObject data_UserName;
		private GObject data_BtnSetting;
		private GObject data_n10;
		private GObject data_com_login;

		private Controller controller_NoGame { get { return m_Component.GetController("NoGame"); } }

		private GObject n3 { get { if (data_n3 == null) { data_n3 = m_Component.GetChild("n3"); } return data_n3; } }
		private GObject GameList { get { if (data_GameList == null) { data_GameList = m_Component.GetChild("GameList"); } return data_GameList; } }
		private GObject BtnMyGames { get { if (data_BtnMyGames == null) { data_BtnMyGames = m_Component.GetChild("BtnMyGames"); } return data_BtnMyGames; } }
		private GObject UserIcon { get { if (data_UserIcon == null) { data_UserIcon = m_Component.GetChild("UserIcon"); } return data_UserIcon; } }
		private GObject UserName { get { if (data_UserName == null) { data_UserName = m_Component.GetChild("UserName"); } return data_UserName; } }
		private GObject BtnSetting { get { if (data_BtnSetting == null) { data_BtnSetting = m_Component.GetChild("BtnSetting"); } return data_BtnSetting; } }
		private GObject n10 { get { if (data_n10 == null) { data_n10 = m_Component.GetChild("n10"); } return data_n10; } }
		private GObject com_login { get { if (data_com_login == null) { data_com_login = m_Component.GetChild("com_login"); } return data_com_login; } }
		

		private static string url = "ui://be2xdczji46py";
public static string Url =>url;
MyPage_MainData m_Data;



/// <summary>
/// Cards gathered from every merged list since the last clear, in arrival order; this list drives
/// the items shown.
/// </summary>
List<global::AppCard> m_AppCards = new List<AppCard>();
/// <summary>
/// Item behaviours created in GameList; after a refresh, index i shows m_AppCards[i].
/// </summary>
List<Common_AppCard> m_AppGames = new List<Common_AppCard>();



protected override void InitUI(IUIData uiData = null) {
m_Data = uiData as MyPage_MainData;

InitBtnMyGames();
InitBtnSetting();
m_AppCards.Clear();
SendMsg(QMsg.Allocate(MyEventID.MyGames));
SendMsg(QMsg.Allocate(MyEventID.LocalApps));

m_Component.fairyBatching = true;
}

void InitBtnSetting(){
	BtnSetting.onClick.Add(()=>{
this.StateMachineEvent(QMgrID.ChangeState,"Setting");
	});
UserIcon.onClick.Add(() =>
		{
			this.StateMachineEvent(QMgrID.ChangeState,"login");
		});
// The login panel's btn_down child leads to the same login state as the user icon.
com_login.asCom.GetChild("btn_down").onClick.Add(() =>
		{
			this.StateMachineEvent(QMgrID.ChangeState, "login");
		});
}

 void InitBtnMyGames(){
BtnMyGames.onClick.Add(()=>{
		m_AppCards.Clear();
SendMsg(QMsg.Allocate(MyEventID.MyGames));
SendMsg(QMsg.Allocate(MyEventID.LocalApps));
});
// Starts the my-games button at page 1 of its button controller.
BtnMyGames.asCom.GetController("button").selectedIndex = 1;
}
protected override void ProcessMsg(int eventId, QMsg msg) {

	switch (eventId){
		case (int)MyViewID.RefreshMyGames:
			// The message's first data entry must be a RepeatedField of AppCard; the whole merged
			// list, not just the new cards, is then redrawn.
			MergeAppCard((msg as DataMsg).GetData[0] as Google.Protobuf.Collections.RepeatedField<global::AppCard>);
			RefreshMyGameList(m_AppCards);
			
			break;
	}

}

/// <summary>
/// An empty reply adds nothing; the no-game state shows only while the list is empty.
/// </summary>
void MergeAppCard(Google.Protobuf.Collections.RepeatedField<global::AppCard> appCards)
{
	if(appCards.Count == 0){
		controller_NoGame.selectedIndex = m_AppCards.Count == 0 ? 1 : 0;
		return;
	}
	controller_NoGame.selectedIndex = 0;
	// The incoming cards are copied into an array so Array.FindAll can filter them.
	var apps = new global::AppCard[appCards.Count];
	appCards.CopyTo(apps,0);


	if(m_AppCards.Count == 0){
		m_AppCards.AddRange(apps);
		return;
	}

// Only cards whose AppName is not already held are added; for example, held A,B plus incoming B,C
// gives A,B,C. Names repeated inside one incoming list are all kept.
var result = Array.FindAll(apps, x => !m_AppCards.Exists(y => y.AppName.Equals(x.AppName)));

	if(result.Length>0)
		m_AppCards.AddRange(result);
}



void RefreshUserInfo()
	{
	}

	
	void RefreshMyGameList(List<global::AppCard> games)
	{
		// Items are resized first so there is one behaviour per card before refreshing.
		ResetAppGamesItem(games.Count);
		for (int i = 0; i < games.Count; i++)
		{
				if (i < m_AppGames.Count)
				{
					m_AppGames[i].RefreshView(Common_AppCardData.Adaptor( games[i]));
				}
		}
	}

		void ResetAppGamesItem(int realItemCount)
	{
		if (realItemCount > m_AppGames.Count)
		{
			// For example, 2 items and 5 cards adds 3.
			AddItems(realItemCount - m_AppGames.Count);
		}
		else if (realItemCount < m_AppGames.Count)
		{
			RemoveExcessItems(realItemCount);
		}
	}

		void RemoveExcessItems(int realItemCount)
	{
		// Removes from the end, returning each child to the list's pool; for example, 5 items and
		// 3 cards removes the last 2.
		while (m_AppGames.Count > realItemCount)
		{
			GameList.asList.RemoveChildToPool(m_AppGames[m_AppGames.Count - 1].m_Component);
			m_AppGames.RemoveAt(m_AppGames.Count - 1);
		}
	}

		void AddItems(int count)
	{
		for (int i = 0; i < count; i++)
		{
			m_AppGames.Add(GameList.asList.AddItembyUrl<Common_AppCard>(new MyPage_Item_AppData()));
		}
	}

	
protected override void RegisterUIEvent() {



this.RegisterEvents<MyViewID>(MyViewID.RefreshMyGames);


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
	Debug.Log("[MyPage_Main:]"+content);
}

	}
}
