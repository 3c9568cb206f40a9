/*
 * Runs a FairyGUI settings page whose list always has five rows, each drawn by a
 * SettingPage_SettingItem. Each OnShow clears the version flags and sends a Version request.
 * ProcessMsg stores the RefreshVersion reply in CurrentVersion, GetMsg and isUpdate. Clicking row
 * 3 reads those three fields to choose which update popup to open. Row 1 opens an FAQ panel, row 2
 * opens the forum page in the browser, and the back button sends a main-menu state change.
 */
using FairyGUI;
using UnityEngine;
using System;

namespace QFramework
{
	public class SettingPage_Main : FGUIBehaviour
	{
		private const string TalriRelForum = "https://forum.example/thread-1000-1-1.html";
		public static string Url
		{ get { return url; } }
		GObject data_n11;
		GObject data_n16;
		GObject data_title;
		GObject data_list_Setting;
		GObject data_btn_signout;
		GObject data_btn_back;
		static string url = "ui://i0sknmpndzfs0";
		/// <summary>
		/// GetChild runs only until it returns a non-null child, which is then cached; a null
		/// result is looked up again on the next access.
		/// </summary>
		GObject n11
		{
			get{
				if (data_n11 == null) {
					data_n11 = m_Component.GetChild ("n11");
				}
				return data_n11;
			}
		}
		GObject n16
		{
			get{
				if (data_n16 == null) {
					data_n16 = m_Component.GetChild ("n16");
				}
				return data_n16;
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
		GObject list_Setting
		{
			get{
				if (data_list_Setting == null) {
					data_list_Setting = m_Component.GetChild ("list_Setting");
				}
				return data_list_Setting;
			}
		}
		GObject btn_signout
		{
			get{
				if (data_btn_signout == null) {
					data_btn_signout = m_Component.GetChild ("btn_signout");
				}
				return data_btn_signout;
			}
		}
		GObject btn_back
		{
			get{
				if (data_btn_back == null) {
					data_btn_back = m_Component.GetChild ("btn_back");
				}
				return data_btn_back;
			}
		}
		private PackageVersion CurrentVersion;
		private  SettingPage_MainData m_Data;
		/// <summary>
		/// GetMsg means a RefreshVersion reply has arrived since the last OnShow; isUpdate is only
		/// meaningful once GetMsg is true.
		/// </summary>
		private bool GetMsg = false;
		private bool isUpdate = false;
		private bool Login = false;
		protected override void InitUI(IUIData uiData = null)
		{
			m_Data = uiData as SettingPage_MainData;
			FGUIExtension.SetFullScreen(this, false, 0, 0);
			// The sign-out button is disabled and made fully transparent, so it can be neither
			// clicked nor seen.
			if (!Login)
			{
				btn_signout.enabled = false;
				btn_signout.displayObject.alpha = 0f;
			}
			m_Component.fairyBatching = true;
			GListExtension.SetItemRenderer<SettingPage_SettingItem>(list_Setting as GList, RenderSettingItem, 5);
			// The row count must match the renderer count above and the indices used by the click
			// handler and RenderSettingItem.
			list_Setting.asList.numItems = 5;
		}

		private void RenderSettingItem(int index, SettingPage_SettingItem item)
		{
			// Row 3 is the version row, the same index the click handler uses for the update
			// check.
			if (index == 3)
			{
				item.SetVersionsValue("v"+Application.version);
			}
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
			switch (eventId)
			{
				case (int)VersionViewID.RefreshVersion:	
					GetMsg = true;
					// The reply's first payload element is cast to PackageVersion. The comparison
					// is exact string equality, so a reported "1.2.0" against a local "1.2" counts
					// as an update.
					CurrentVersion = (PackageVersion)((msg as DataMsg).GetData[0]);
					if (CurrentVersion.VersionName != Application.version)
					{
						isUpdate = true;
					}
				break;
			}
		}

		protected override void RegisterUIEvent()
		{
			RegisterEvents(VersionViewID.RefreshVersion);
			btn_back.onClick.Add(() =>
			{
				this.StateMachineEvent((int)GlobalStateMachine.StateAppInMainMenu, new object[]{"AppMain"});
			});
			list_Setting.asList.onClickItem.Add((x) =>
			{
				// The clicked row's position in the list picks the action; rows 0 and 4 do
				// nothing.
				switch (list_Setting.asList.GetChildIndex(x.data as GObject))
				{
					case 1:
                        FUIMgr.OpenPanel<SettingFaqHelp_Main>(0);
						break;
					case 2:
						Application.OpenURL(TalriRelForum);
						break;
					case 3:
						// Before any reply has arrived since OnShow, a click on the version row is
						// ignored.
						if (GetMsg)
						{
							if (isUpdate)
							{
								Log.I("需要更新");
								FUIMgr.OpenPanel<SettingPage_ItemPopUpdate>(2, new SettingPage_ItemPopUpdateData
								{
									VersionInfo = CurrentVersion.UpdateInfo,
									url = CurrentVersion.PackageUrl,
									VersionStr = CurrentVersion.VersionName,
									isNeedUpdata = true
								});
							}
							else
							{
								// With no update pending, the popup opens with default data
								// instead of version details.
								FUIMgr.OpenPanel<SettingPage_ItemPopUpdate>(2, new SettingPage_ItemPopUpdateData());
							}
						}
						break;
					case 4:
						break;
				}
			});
		}

		protected override void OnShow()
		{
            // Clearing the flags before sending the request stops a reply from an earlier showing
            // being used for this one.
            isUpdate = false;
			GetMsg = false;
			SendMsg(QMsg.Allocate<VersionEventID>(VersionEventID.Version));
			base.OnShow();
		}

		protected override void OnHide()
		{
			base.OnHide();
		}
		void ShowLog(string content)
		{
			Debug.Log("[SettingPage_Main:]"+content);
		}
 }
}
