/*
 * Bottom tab bar of the home page that turns tab changes into state-machine events and hosts pages
 * in a parent container. Controller tab drives it: indices 0, 1 and 2 fire Home, Discovery and My
 * events, and any other index is logged as an error. SetParent must be called with the content
 * container before a SendComponent message arrives, because that handler adds the sent component
 * to parentContent after a SetFullScreen call given csPageFooterHeight. Setting the parent also
 * resets the bar to the home tab.
 */
using FairyGUI;
using UnityEngine;

namespace QFramework
{
    // UI Name should not change
    public class HomePage_Bottom_Home : FGUIBehaviour
    {
        /// <summary>
        /// Footer height passed to SetFullScreen for every component added to parentContent.
        /// </summary>
        const int csPageFooterHeight = 208;
        #region private
        GObject data_bg;
        GObject data_home;
        GObject data_discovery;
        GObject data_my;
        #endregion
        #region view_field
        // tab
        Controller controller_tab
        {
            get
            {
                return m_Component.GetController("tab");
            }
        }
        // bg
        GObject bg
        {
            get
            {
                if (data_bg == null)
                {
                    data_bg = m_Component.GetChild("bg");
                }

                return data_bg;
            }
        }
        // home
        GObject home
        {
            get
            {
                if (data_home == null)
                {
                    data_home = m_Component.GetChild("home");
                }

                return data_home;
            }
        }
        // discovery
        GObject discovery
        {
            get
            {
                if (data_discovery == null)
                {
                    data_discovery = m_Component.GetChild("discovery");
                }

                return data_discovery;
            }
        }
        // my
        GObject my
        {
            get
            {
                if (data_my == null)
                {
                    data_my = m_Component.GetChild("my");
                }

                return data_my;
            }
        }
        #endregion
        #region data_field
        public GObject parentContent
        {
            get; private set;

        }

        public void SetParent(GObject preObj)
        {
            // A null parent is ignored, leaving the previous parent and tab in place.
            if(preObj != null)
            {
                this.parentContent = preObj;
                ResetTab();
            }

        }

      
        
        HomePage_Bottom_HomeData m_Data;
        #endregion
        #region virtual
       protected override void InitUI(IUIData uiData = null)
        {
            // 获得数据
            m_Data = uiData as HomePage_Bottom_HomeData;

            controller_tab.onChanged.Add(OnTabChanged);
            // fairyBatching lets FairyGUI batch draw calls across this component's children.
            this.m_Component.fairyBatching = true;
        }

        private void OnTabChanged(EventContext context)
        {
            // Indices map to tabs by their order in the controller; a new tab page needs a new
            // case here, or it falls through to the error log.
            switch (controller_tab.selectedIndex)
            {
                case 0://"Home"
                    this.HomeTab();
                    break;
                case 1://"Discovery"
                    this.DiscoveryTab();
                    break;
                case 2://"my"
                    this.MyTab();
                    break;
                default:
                    Debug.LogErrorFormat("{0} is not exist !", controller_tab.selectedIndex);
                    break;
            }
        }

        public void HomeTab()
        {
            this.StateMachineEvent<string>("Home");
        }

        private void DiscoveryTab()
        {
            this.StateMachineEvent<string>("Discovery");
        }

        private void MyTab()
        {
            this.StateMachineEvent<string>("My");
        }

        private void CloseAll()
        {

            // Clears all hosted pages from the parent container.
            this.parentContent.asCom.RemoveChildren();
        }

        private void ResetTab()
        {
            // The explicit call covers the case where index 0 was already selected, because
            // assigning an unchanged index raises no onChanged in FairyGUI.
            controller_tab.selectedIndex = 0;
            this.HomeTab();
        }

        protected override void ProcessMsg(int eventId, QMsg msg)
        {
            switch (eventId)
            {
                
                case (int)DiscoveryViewID.SendComponent:
                    (msg as ComponentMsg).Component.SetFullScreen(true, 0, csPageFooterHeight);
                    // The component is sized first so it fits above the bar, then attached to the
                    // content container under the sent name.
                    this.parentContent.asCom.AddChild((msg as ComponentMsg).Component, (msg as ComponentMsg).Name);
                    break;
                default:
                    break;
                
                
            }
        }

        protected override void RegisterUIEvent()
        {
            // Only SendComponent is registered, so ProcessMsg's default case handles nothing else
            // here.
            this.RegisterEvents<DiscoveryViewID>(DiscoveryViewID.SendComponent);
        }
        #endregion
        #region out

        // NOTE:打开的处理逻辑, 组件打开统一调用SetShow打开. 比如刷新页面数据显示.
        protected override void OnShow()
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
            UnityEngine.Debug.Log("[" + "HomePage_Bottom_Home:" + "]" + content);
        }
        #endregion
    }
}
