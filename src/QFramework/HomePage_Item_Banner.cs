/*
 * Banner cell view with Icon and Icon_Hover children, which are cached after their first lookup,
 * and a c1 controller. PlayTransition and StopTransition only switch c1 to page 1 and page 0, so
 * their visible effect depends on what the component binds to those pages. InitUI only stores its
 * data, and the class handles no events or messages.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
    // UI Name should not change
    public class HomePage_Item_Banner : FGUIBehaviour
    {
        #region private
        /// <summary>
        /// Resource URL of the cell component, exposed through Url.
        /// </summary>
        static string url="ui://tuh543vgopv38";
        GObject data_Icon;
        GObject data_Icon_Hover;
        #endregion
        #region view_field
        // c1
        Controller controller_c1
        { 
            get
            {
                // Fetched by name each time; c1 is not cached like the children.
                return m_Component.GetController("c1");
            }
        }
        // Icon
        GObject Icon
        {
            get
            {
                if(data_Icon == null)
                {
                    data_Icon = m_Component.GetChild("Icon");
                }

                return data_Icon;
            }
        }
        // Icon_Hover
        GObject Icon_Hover
        {
            get
            {
                if(data_Icon_Hover == null)
                {
                    data_Icon_Hover = m_Component.GetChild("Icon_Hover");
                }

                return data_Icon_Hover;
            }
        }
        #endregion
        #region data_field
        
        HomePage_Item_BannerData m_Data;
        #endregion
        #region virtual
        /// <summary>
        /// UI预设体资源路径
        /// </summary>
        public static string Url => url;
        protected override void InitUI(IUIData uiData = null)
        {
            // 获得数据
            m_Data = uiData as HomePage_Item_BannerData;
        }

        public void PlayTransition()
        {
            controller_c1.selectedIndex = 1;
        }

        public void StopTransition()
        {
            // Page 0 is the resting state that StopTransition restores after PlayTransition.
            controller_c1.selectedIndex = 0;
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
            UnityEngine.Debug.Log("[" + "HomePage_Item_Banner:" + "]" + content);
        }
        #endregion
    }
}
