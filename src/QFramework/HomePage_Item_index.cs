/*
 * Lazy accessor for the index_icon child, fetched from m_Component by that name on first read and
 * cached in data_index_icon.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Item_index
    {
        private FairyGUI.GObject data_index_icon;
        private FairyGUI.GObject index_icon
        {
            get
            {
                if(data_index_icon == null)
                {
                    data_index_icon = m_Component.GetChild("index_icon");
                }
                return data_index_icon;
            }
        }

    }
}
