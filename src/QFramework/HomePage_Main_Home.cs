/*
 * Lazy accessors for the home screen's Bottom_home and CommonContent children. The Behaviour half
 * adds the bottom bar under Bottom_home and reparents it into CommonContent.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Main_Home
    {
        private FairyGUI.GObject data_Bottom_home;
        private FairyGUI.GObject data_CommonContent;
        private FairyGUI.GObject Bottom_home
        {
            get
            {
                // A null cache means the child has not been found yet, so the lookup runs again
                // until it succeeds.
                if(data_Bottom_home == null)
                {
                    data_Bottom_home = m_Component.GetChild("Bottom_home");
                }
                return data_Bottom_home;
            }
        }

        private FairyGUI.GObject CommonContent
        {
            get
            {
                if(data_CommonContent == null)
                {
                    data_CommonContent = m_Component.GetChild("CommonContent");
                }
                return data_CommonContent;
            }
        }

    }
}
