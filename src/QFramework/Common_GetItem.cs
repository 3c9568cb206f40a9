/*
 * Wraps a button so its label can be set as Caption, which writes the text of the child n1.
 * Common_AppCard attaches it to its play button with AddCom and sets Caption on each refresh.
 * InitUI only stores the data, and the message, event, show and hide hooks add nothing to the base
 * class. Children are looked up on first use and cached in their data_ fields.
 */
using UnityEngine;
using QFramework;
using FairyGUI;

namespace QFramework
{
    // Generate Id:2f888793-a864-4f52-9f9e-74f5c25d3d88
    public class Common_GetItem : FGUIBehaviour
    {
        GObject data_n0;
        GObject data_n2;
        GObject data_n1;

        private Common_GetItemData m_Data;
        public static string Url
        {
            get
            {
                return url;
            }
        }

        private static string url = "ui://ko29ehaqi7ug1";

        Controller controller_button { get { return m_Component.GetController("button"); } }

        GObject n0
        {
            get
            {
                if (data_n0 == null)
                {
                    data_n0 = m_Component.GetChild("n0");
                }
                return data_n0;
            }
        }

        GObject n2
        {
            get
            {
                if (data_n2 == null)
                {
                    data_n2 = m_Component.GetChild("n2");
                }
                return data_n2;
            }
        }

        GObject n1
        {
            get
            {
                if (data_n1 == null)
                {
                    data_n1 = m_Component.GetChild("n1");
                }
                return data_n1;
            }
        }
        /// <summary>
        /// Only the setter is public, and both accessors treat n1 as a text field.
        /// </summary>
        public string Caption
        {
            private get
            {
                return n1.asTextField.text;
            }
            set
            {
                n1.asTextField.text = value;
            }
        }


        protected override void InitUI(IUIData uiData = null)
        {
            // Anything that is not a Common_GetItemData leaves m_Data null.
            m_Data = uiData as Common_GetItemData;
        }

        protected override void ProcessMsg(int eventId, QMsg msg)
        {
        }

        protected override void RegisterUIEvent()
        {
        }

        protected override void OnShow()
        {
            base.OnShow();
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        /// <summary>
        /// Tags messages with the class name for the Unity console.
        /// </summary>
        private void ShowLog(string content)
        {
            Debug.Log("[Common_GetItem:]" + content);
        }
    }
}
