/*
 * Pull-down header for the discovery app list that tracks its refresh state through controller c1.
 * Pages 0 and 1 follow the header's size: once it is taller than its source height it shows page
 * 1, which ReadyToRefresh reports as armed. Refresh(true) moves to page 2 and sends an
 * AppCategorys request. Pages 2 and 3 freeze the size-driven switching until Refresh(false)
 * returns to page 0. The size handler is subscribed in InitUI, so resizing has no effect before
 * that runs.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
	// UI Name should not change
	public class Discovery_Header : FGUIBehaviour
	{
		#region private
        /// <summary>
        /// Resource URL of this component, exposed through Url.
        /// </summary>
        static string url = "ui://e22p039boai4d";
		GObject data_n1;
		GObject data_n3;
		GObject data_n8;
		GObject data_n2;
		GObject data_n4;
		GObject data_n5;
		GObject data_n6;
		#endregion
		#region view_field
		// c1
		Controller controller_c1
		{ 
		    get
		    {
		        return m_Component.GetController("c1");
		    }
		}
		// n1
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
		// n3
		GObject n3
		{
		    get
		    {
		        if(data_n3 == null)
		        {
		            data_n3 = m_Component.GetChild("n3");
		        }

		        return data_n3;
		    }
		}
		// n8
		GObject n8
		{
		    get
		    {
		        if(data_n8 == null)
		        {
		            data_n8 = m_Component.GetChild("n8");
		        }

		        return data_n8;
		    }
		}
		// n2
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
		// n4
		GObject n4
		{
		    get
		    {
		        if(data_n4 == null)
		        {
		            data_n4 = m_Component.GetChild("n4");
		        }

		        return data_n4;
		    }
		}
		// n5
		GObject n5
		{
		    get
		    {
		        if(data_n5 == null)
		        {
		            data_n5 = m_Component.GetChild("n5");
		        }

		        return data_n5;
		    }
		}
		// n6
		GObject n6
		{
		    get
		    {
		        if(data_n6 == null)
		        {
		            data_n6 = m_Component.GetChild("n6");
		        }

		        return data_n6;
		    }
		}
		#endregion
		#region data_field
		
		Discovery_HeaderData m_Data;
		#endregion
		#region virtual
		/// <summary>
		/// UI预设体资源路径
		/// </summary>
		public static string Url => url;
        protected override void InitUI(IUIData uiData = null)
		{
		    // 获得数据
		    m_Data = uiData as Discovery_HeaderData;

            // Subscribing here means every height change while the header is pulled re-evaluates
            // the c1 page.
            m_Component.onSizeChanged.Add(OnSizeChanged);
		}
        private void OnSizeChanged()
		{
			// Pages 2 and 3 are the refreshing states; resizing during them must not knock the
			// header back to page 0 or 1.
			if (controller_c1.selectedIndex == 2 || controller_c1.selectedIndex == 3)
            {
				return;
            }

			// Example: source height 100 pulled to 120 selects page 1 (armed); at 100 or less it
			// is page 0.
			if(m_Component.height > m_Component.sourceHeight)
			{
				controller_c1.selectedIndex = 1;
			}
            else
			{
				controller_c1.selectedIndex = 0;
            }
		}
		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		public void Refresh(bool flag)
        {
			// true locks the header into page 2 and requests category data; false returns it to
			// idle page 0.
			if (flag)
			{
				controller_c1.selectedIndex = 2;
				SendMsg(QMsg.Allocate<DiscoveryEventID>(DiscoveryEventID.AppCategorys));
			}
			else
			{
				controller_c1.selectedIndex = 0;
			}
		}
		
		public bool ReadyToRefresh
        {
			get
            {
				// True only while the header is pulled past its source height, which
				// Discovery_Main checks before starting a pull-down refresh.
				return controller_c1.selectedIndex == 1;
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
		    UnityEngine.Debug.Log("[" + "Discovery_Header:" + "]" + content);
		}
		#endregion
	}
}
