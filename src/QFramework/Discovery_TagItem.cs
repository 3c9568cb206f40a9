/*
 * One selectable category tag. It shows the tag name and, when clicked, broadcasts a RefreshTag
 * message carrying its ID, banner URL and app ID. Every tag listens for RefreshTag and deselects
 * itself unless the ID is its own, so the tags act as a single-choice group. SetClick selects a
 * tag from code and sends the same message.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
	// UI Name should not change
	public class Discovery_TagItem : FGUIBehaviour
	{
		#region private
        static string url = "ui://e22p039blnyp1";
		GObject data_title;
		GObject data_n4;
		#endregion
		#region view_field
		// Button
		Controller controller_button
		{ 
		    get
		    {
		        return m_Component.GetController("button");
		    }
		}
		// Title
		GObject title
		{
		    get
		    {
		        if(data_title == null)
		        {
		            data_title = m_Component.GetChild("title");
		        }

		        return data_title;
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
		#endregion
		#region data_field
		
		Discovery_TagItemData m_Data;
		#endregion
		#region virtual
		/// <summary>
		/// UI预设体资源路径
		/// </summary>
		public static string Url => url;
        protected override void InitUI(IUIData uiData = null)
		{
		    // 获得数据
		    m_Data = uiData as Discovery_TagItemData;

		    // 显示相关
		    #region 显示内容更新
		    title.text = m_Data.TagName;
            // The handler is added in InitUI and reads m_Data when it fires, so it sends the data
            // stored above.
            m_Component.onClick.Add(EventCallback);
		    #endregion

		}

        private void EventCallback(EventContext context)
        {
            Log.I("刷新Tag");
            SendMsg(QMsg.Allocate<TagMsg>(DiscoveryViewID.RefreshTag).Init(x => {
                x.CurrentTag = m_Data.ID; 
                x.CurrentBannerUrl = m_Data.BannerUrl; 
                x.CurrentAppId = m_Data.AppId;
            }));
        }

        public void SetClick()
        {
            // Page 1 marks this tag as selected; the handler is passed null because it does not
            // use the context.
            controller_button.selectedIndex = 1;
            EventCallback(null);
        }
		
		protected override void ProcessMsg(int eventId, QMsg msg)
		{
            switch (eventId)
            {
                case (int)DiscoveryViewID.RefreshTag:
                    // A tag whose ID matches the message is left as it is; any other tag drops to
                    // page 0.
                    if (m_Data.ID != (msg as TagMsg).CurrentTag)
                    {
                        controller_button.selectedIndex = 0;
                    }
                    break;
            }
		}

		protected override void RegisterUIEvent()
		{
			this.RegisterEvents<DiscoveryViewID>(DiscoveryViewID.RefreshTag);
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
		    UnityEngine.Debug.Log("[" + "Discovery_TagItem:" + "]" + content);
		}
		#endregion
	}
}
