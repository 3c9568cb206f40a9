/*
 * Lazy accessors for the card's named children. Each property fetches its child from m_Component
 * by name on first read and keeps it in the matching data_ field. The Behaviour half reads
 * Fore_Icon, Back_Icon, AppName, Devoloper and GetBtn through them.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Item_Card {
        /// <summary>
        /// Each data_ field starts null and is filled on the first read of its property. While the
        /// field is null the next read searches again, so a name missing from the component is
        /// looked up on every access.
        /// </summary>
        private FairyGUI.GObject data_bg;
        private FairyGUI.GObject data_Back_Icon;
        private FairyGUI.GObject data_Fore_Icon;
        private FairyGUI.GObject data_AppName;
        private FairyGUI.GObject data_GetBtn;
        private FairyGUI.GObject data_Devoloper;
        private FairyGUI.GObject data_AppInfo;
        private FairyGUI.GObject data_ItemCardInfo;
        /// <summary>
        /// Fetched by the child name bg. The same cache-on-first-read pattern repeats in every
        /// property below.
        /// </summary>
        private FairyGUI.GObject bg {
            get {
                if (data_bg == null) {
                    data_bg = m_Component.GetChild ("bg");
                }
                return data_bg;
            }
        }
        /// <summary>
        /// Target of the background image load in InitItem.
        /// </summary>
        private FairyGUI.GObject Back_Icon {
            get {
                if (data_Back_Icon == null) {
                    data_Back_Icon = m_Component.GetChild ("Back_Icon");
                }
                return data_Back_Icon;
            }
        }
        /// <summary>
        /// Serves both as the target of the foreground image load and as the click source for the
        /// CardDetail event. The scroll effect in HomePage_Top_info looks up this same child name
        /// on each list item to scale it.
        /// </summary>
        private FairyGUI.GObject Fore_Icon {
            get {
                if (data_Fore_Icon == null) {
                    data_Fore_Icon = m_Component.GetChild ("Fore_Icon");
                }
                return data_Fore_Icon;
            }
        }
        /// <summary>
        /// Its text is overwritten with appName on every InitItem.
        /// </summary>
        private FairyGUI.GObject AppName {
            get {
                if (data_AppName == null) {
                    data_AppName = m_Component.GetChild ("AppName");
                }
                return data_AppName;
            }
        }
        /// <summary>
        /// Its text holds the btn_Label caption, and its click opens the download pop-up.
        /// </summary>
        private FairyGUI.GObject GetBtn {
            get {
                if (data_GetBtn == null) {
                    data_GetBtn = m_Component.GetChild ("GetBtn");
                }
                return data_GetBtn;
            }
        }
        /// <summary>
        /// Receives the developer string from the card data, under the name spelled as it stands.
        /// </summary>
        private FairyGUI.GObject Devoloper {
            get {
                if (data_Devoloper == null) {
                    data_Devoloper = m_Component.GetChild ("Devoloper");
                }
                return data_Devoloper;
            }
        }
        private FairyGUI.GObject AppInfo {
            get {
                if (data_AppInfo == null) {
                    data_AppInfo = m_Component.GetChild ("AppInfo");
                }
                return data_AppInfo;
            }
        }
        private FairyGUI.GObject ItemCardInfo {
            get {
                if (data_ItemCardInfo == null) {
                    data_ItemCardInfo = m_Component.GetChild ("ItemCardInfo");
                }
                return data_ItemCardInfo;
            }
        }

    }
}
