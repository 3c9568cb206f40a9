using QFramework;
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Main_Home : FGUIBehaviour {
        private HomePage_Main_HomeData m_Data;
        /// <summary>
        /// Guards the one-time setup, so a repeated InitUI on the same instance adds no second
        /// bottom bar.
        /// </summary>
        private bool isFrist = true;
        private HomePage_Bottom_Home m_Bottom;

        #region CLIENT_SECTION

        public static string Url {
            get { return url; }
        }

        private static string url = "ui://tuh543vgopv39";

        #endregion

        #region LifeCycle

        /// <summary>
        /// InitUI may run more than once; later calls refresh the data reference and reset the tab bar.
        /// </summary>
        protected override void InitUI (IUIData uiData = null) {
            m_Data = uiData as HomePage_Main_HomeData;
            if(isFrist){
                isFrist = false;
                this.SetFullScreen();
                // The bottom bar is created under Bottom_home and then reparented into
                // CommonContent, so it is laid out inside the content area.
                m_Bottom = Bottom_home.AddCom<HomePage_Bottom_Home>(new HomePage_Bottom_HomeData());
            }
            // A new home machine starts on its Home page, so the bar goes back to the Home tab.
            m_Bottom.SetParent(CommonContent);
        }

        protected override void ProcessMsg (int eventId, QMsg msg) {

        }
        protected override void RegisterUIEvent () {
        }
        protected override void OnShow () {
            base.OnShow ();
        }

        protected override void OnHide () {
            base.OnHide ();
        }

        #endregion

        #region Log
        //日志打印方法!
        private void ShowLog (string content) {
            Debug.Log ("[HomePage_Main_Home:]" + content);
        }

        #endregion
    }
}
