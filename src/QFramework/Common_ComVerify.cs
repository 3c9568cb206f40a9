/*
 * Shows a short text toast. InitUI sizes it to 460 by 90, centres it horizontally with its top
 * edge at mid-height, and fills text_Hint. OnShow then schedules the toast's own destruction after
 * a delay of 2.
 */
using UnityEngine;
using QFramework;
using FairyGUI;

namespace QFramework
{
	// Generate Id:c77f2ec7-6843-44ff-92df-1861a230e849
	public class Common_ComVerify : FGUIBehaviour
	{
		FairyGUI.GObject data_fire_Pop_bg;
		FairyGUI.GObject data_text_Hint;
		public static string Url
		{
			get
			{
				return url;
			}
		}

		private Common_ComVerifyData m_Data;
		private static string url = "ui://ko29ehaqhonyc";
		FairyGUI.GObject fire_Pop_bg
		{
			get
			{
				if(data_fire_Pop_bg == null)
				{
					data_fire_Pop_bg = m_Component.GetChild("fire_Pop_bg");
				}
				return data_fire_Pop_bg;
			}
		}
		
		FairyGUI.GObject text_Hint
		{
			get
			{
				if(data_text_Hint == null)
				{
					data_text_Hint = m_Component.GetChild("text_Hint");
				}
				return data_text_Hint;
			}
		}
		
		protected override void InitUI(IUIData uiData = null)
		{
			m_Data = uiData as Common_ComVerifyData;
			data_fire_Pop_bg = data_text_Hint = null; // a pooled toast comes back on a new component
			// The size is set first because the x position below reads m_Component.width. For
			// example, with a root 1080 wide, x = 540 - 230 = 310.
			m_Component.SetSize(460, 90);
			m_Component.SetPosition(GRoot.inst.width/2  - m_Component.width/2,GRoot.inst.height/2,0);
			text_Hint.text = m_Data.text;
		}
		

		protected override void ProcessMsg (int eventId,QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		protected override void OnShow ()
		{
			// DisposeWhenFinished releases the sequence once the destroy event has run.
			ClySequence.OverallSequence().Delay(2).Event(()=>
			{
				FUIMgr.DestroyPanle<Common_ComVerify>();
			}).Begin().DisposeWhenFinished();
			base.OnShow();
		}

		protected override void OnHide ()
		{
			base.OnHide();
		}

		private void ShowLog(string content)
		{
			Debug.Log("[Common_ComVerify:]"+content);
		}
	}
}
