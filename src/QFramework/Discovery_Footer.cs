/*
 * Pull-up footer view for the discovery app list: child objects are looked up by name and cached
 * on first use. Refresh switches controller c1 to page 1 while loading and back to page 0 when
 * idle. Refresh(true) also sends a RefreshCurrentTag message, which Discovery_Main answers by
 * requesting more apps for the current tag.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
	// UI Name should not change
	public class Discovery_Footer : FGUIBehaviour
	{
		#region private
		GObject data_n0;
		GObject data_n1;
		GObject data_n2;
		#endregion
		#region view_field
		// C1
		Controller controller_c1
		{ 
		    get
		    {
		        // Not cached, unlike the children below: the controller is looked up by name on
		        // every access.
		        return m_Component.GetController("c1");
		    }
		}
		// N0
		GObject n0
		{
		    get
		    {
		        // Cached on first access; if GetChild finds nothing, the field stays null and the
		        // lookup repeats on each later get.
		        if(data_n0 == null)
		        {
		            data_n0 = m_Component.GetChild("n0");
		        }

		        return data_n0;
		    }
		}
		// N1
		GObject n1
		{
		    get
		    {
		        if(data_n1 == null)
		        {
		            data_n1 = m_Component.GetChild("n1");
		        }

		        return data_n1;
		    }
		}
		// N2
		GObject n2
		{
		    get
		    {
		        if(data_n2 == null)
		        {
		            data_n2 = m_Component.GetChild("n2");
		        }

		        return data_n2;
		    }
		}
		#endregion
		#region data_field
		
		Discovery_FooterData m_Data;
		#endregion
		#region virtual
		protected override void InitUI(IUIData uiData = null)
		{
		    // 获得数据
		    m_Data = uiData as Discovery_FooterData;
		}
		
		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		public void Refresh(bool flag)
		{
			Debug.Log("是否刷新"+flag);
			if (flag)
            {
				controller_c1.selectedIndex = 1;
				SendMsg(QMsg.Allocate<TagMsg>(DiscoveryViewID.RefreshCurrentTag));
			}
			else
            {
				controller_c1.selectedIndex = 0;
			}
		}
		
		#endregion
		#region out

		// NOTE:打开的处理逻辑, 组件打开统一调用SetShow打开. 比如刷新页面数据显示.
		protected override  void OnShow()
		{
		    base.OnShow();
		}

		// NOTE:关闭, 统一使用SetHide
		protected override void OnHide()
		{
		    base.OnHide();
		}
		#endregion

		#region local
		private void ShowLog(string content)
		{
		    UnityEngine.Debug.Log("[" + "Discovery_Footer:" + "]" + content);
		}
		#endregion
	}
}
