/*
 * View wrapper for an item component with a controller named button and two children, n0 and n1,
 * that are looked up by name and cached after first access. InitUI only stores the passed data
 * cast to Discovery_GetItemData, and the class registers no events and handles no messages.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
	// UI Name should not change
	public class Discovery_GetItem : FGUIBehaviour
	{
		#region private
		GObject data_n0;
		GObject data_n1;
		#endregion
		#region view_field
		// Button
		Controller controller_button
		{ 
		    get
		    {
		        // Looked up by name on every access rather than cached.
		        return m_Component.GetController("button");
		    }
		}
		// N0
		GObject n0
		{
		    get
		    {
		        // The child reference is fetched once and kept in data_n0 for later gets.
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
		#endregion
		#region data_field
		
		Discovery_GetItemData m_Data;
		#endregion
		#region virtual
		protected override void InitUI(IUIData uiData = null)
		{
		    // 获得数据
		    m_Data = uiData as Discovery_GetItemData;
		}
		
		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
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
		    UnityEngine.Debug.Log("[" + "Discovery_GetItem:" + "]" + content);
		}
		#endregion
	}
}
