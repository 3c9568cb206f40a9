/*
 * A FairyGUI button view that finds its children n1, n2, n3 and title by name on first use and
 * caches them. It also exposes the component's "button" controller and keeps the UI data it is
 * given. Its message, event, show and hide hooks add nothing to the base.
 */
using UnityEngine;

namespace QFramework
{
	// Generate Id:139fd02c-70d5-4ef3-bb2a-3948a9f8fe52
	public class Basics_Button : FGUIBehaviour
	{
		
		FairyGUI.GObject data_n1;
		FairyGUI.GObject data_n2;
		FairyGUI.GObject data_n3;
		FairyGUI.GObject data_title;

		private Basics_ButtonData m_Data;

		
		/// <summary>
		/// This is not cached, so every read calls GetController again.
		/// </summary>
		FairyGUI.Controller controller_button { get { return m_Component.GetController("button"); } }
		
		FairyGUI.GObject n1{
			get { 
				if(data_n1 == null){
					data_n1 = m_Component.GetChild("n1");
				}
				return data_n1;
			}
		}
		
		FairyGUI.GObject n2{
			get { 
				if(data_n2 == null){
					data_n2 = m_Component.GetChild("n2");
				}
				return data_n2;
			}
		}
		
		FairyGUI.GObject n3{
			get { 
				if(data_n3 == null){
					data_n3 = m_Component.GetChild("n3");
				}
				return data_n3;
			}
		}
		
		FairyGUI.GObject title{
			get { 
				if(data_title == null){
					data_title = m_Component.GetChild("title");
				}
				return data_title;
			}
		}
		


		protected override void InitUI(IUIData uiData = null)
		{
			// The as cast leaves m_Data null when uiData is null or of another type.
			m_Data = uiData as Basics_ButtonData;
		}
		

		protected override void ProcessMsg (int eventId,QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		protected override void OnShow ()
		{
			base.OnShow();
		}

		protected override void OnHide ()
		{
			base.OnHide();
		}

		private void ShowLog(string content)
		{
			Debug.Log("[Basics_Button:]"+content);
		}
	}
}
