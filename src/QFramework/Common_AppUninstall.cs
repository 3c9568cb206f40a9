/*
 * A confirmation panel for removing an app: InitUI puts the app name in text_AppName, and
 * RegisterUIEvent makes both buttons close the panel through FUIMgr. The btn_Down handler also
 * logs the package name from m_Data, while btn_Cancel only closes. Common_AppCard opens this panel
 * and passes the name and package of its app to Init. Children are looked up on first use and
 * cached in their data_ fields.
 */
using UnityEngine;
using QFramework;
using FairyGUI;

namespace QFramework
{
    // Generate Id:0f055997-1e1d-4fe1-8af8-4cc5470bb160
    public class Common_AppUninstall : FGUIBehaviour
    {
        GObject data_n11;
        GObject data_n3;
        GObject data_text_Hint;
        GObject data_Img_Icon;
        GObject data_text_AppName;
        GObject data_btn_Cancel;
        GObject data_btn_Down;

        public static string Url
        {
            get
            {
                return url;
            }
        }

        private Common_AppUninstallData m_Data;
        private static string url = "ui://ko29ehaqf2led";



        GObject n11
        {
            get
            {
                if (data_n11 == null)
                {
                    data_n11 = m_Component.GetChild("n11");
                }
                return data_n11;
            }
        }

        GObject n3
        {
            get
            {
                if (data_n3 == null)
                {
                    data_n3 = m_Component.GetChild("n3");
                }
                return data_n3;
            }
        }

        GObject text_Hint
        {
            get
            {
                if (data_text_Hint == null)
                {
                    data_text_Hint = m_Component.GetChild("text_Hint");
                }
                return data_text_Hint;
            }
        }

        GObject Img_Icon
        {
            get
            {
                if (data_Img_Icon == null)
                {
                    data_Img_Icon = m_Component.GetChild("Img_Icon");
                }
                return data_Img_Icon;
            }
        }

        GObject text_AppName
        {
            get
            {
                if (data_text_AppName == null)
                {
                    data_text_AppName = m_Component.GetChild("text_AppName");
                }
                return data_text_AppName;
            }
        }

        GObject btn_Cancel
        {
            get
            {
                if (data_btn_Cancel == null)
                {
                    data_btn_Cancel = m_Component.GetChild("btn_Cancel");
                }
                return data_btn_Cancel;
            }
        }

        GObject btn_Down
        {
            get
            {
                if (data_btn_Down == null)
                {
                    data_btn_Down = m_Component.GetChild("btn_Down");
                }
                return data_btn_Down;
            }
        }



        protected override void InitUI(IUIData uiData = null)
        {
            // If uiData is not a Common_AppUninstallData, m_Data becomes null and the name text
            // keeps whatever it showed before.
            m_Data = uiData as Common_AppUninstallData;
            if (m_Data != null)
                text_AppName.text = m_Data.AppName;
        }

        /// <summary>
        /// No messages are handled here, so incoming ones are ignored.
        /// </summary>
        protected override void ProcessMsg(int eventId, QMsg msg)
        {
        }

        protected override void RegisterUIEvent()
        {
            // The handlers read m_Data when clicked, not when added, so they see the data stored
            // by the latest InitUI.
            btn_Down.onClick.Add(() =>
            {
                FUIMgr.ClosePanle<Common_AppUninstall>();
                Log.I("卸载UI" + m_Data.AppPackage);
            });
            btn_Cancel.onClick.Add(() =>
            {
                FUIMgr.ClosePanle<Common_AppUninstall>();
            });
        }

        /// <summary>
        /// Only defers to the base class, and OnHide does the same.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        /// <summary>
        /// Prefixes messages with the class name so they can be told apart in the Unity console.
        /// </summary>
        private void ShowLog(string content)
        {
            Debug.Log("[Common_AppUninstall:]" + content);
        }
    }
}
