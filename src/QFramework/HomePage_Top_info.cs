/*
 * Lazy accessors for the home list panel's TopNav_Bg, TopNav and list_contents children. Each is
 * fetched from m_Component by name on first read and cached in its data_ field.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Top_info
    {
        private FairyGUI.GObject data_TopNav_Bg;
        private FairyGUI.GObject data_TopNav;
        private FairyGUI.GObject data_list_contents;
        private FairyGUI.GObject TopNav_Bg
        {
            get
            {
                if(data_TopNav_Bg == null)
                {
                    data_TopNav_Bg = m_Component.GetChild("TopNav_Bg");
                }
                return data_TopNav_Bg;
            }
        }

        private FairyGUI.GObject TopNav
        {
            get
            {
                if(data_TopNav == null)
                {
                    data_TopNav = m_Component.GetChild("TopNav");
                }
                return data_TopNav;
            }
        }

        /// <summary>
        /// The Behaviour half reads this child through asList and asCom. It must therefore be a
        /// list, since asList yields null for any other kind of object.
        /// </summary>
        private FairyGUI.GObject list_contents
        {
            get
            {
                if(data_list_contents == null)
                {
                    data_list_contents = m_Component.GetChild("list_contents");
                }
                return data_list_contents;
            }
        }
    }
}
