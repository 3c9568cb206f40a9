/*
 * Lazy accessors for the password-error pop-up's children. Each is fetched by name from
 * m_Component on first read and cached in its data_ field. The Behaviour half wires only btn_try
 * and btn_forget.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class LogIn_PopPasswordError
    {
        /// <summary>
        /// Each field stays null until its property is first read. It also stays null if the name
        /// is absent, so that lookup repeats on every read.
        /// </summary>
        private FairyGUI.GObject data_n0;
        private FairyGUI.GObject data_n1;
        private FairyGUI.GObject data_LostPassword;
        private FairyGUI.GObject data_btn_try;
        private FairyGUI.GObject data_btn_forget;
        private FairyGUI.GObject data_PopPasswordError;
        private FairyGUI.GObject n0
        {
            get
            {
                if(data_n0 == null)
                {
                    data_n0 = m_Component.GetChild("n0");
                }
                return data_n0;
            }
        }

        private FairyGUI.GObject n1
        {
            get
            {
                if(data_n1 == null)
                {
                    data_n1 = m_Component.GetChild("n1");
                }
                return data_n1;
            }
        }

        /// <summary>
        /// The property name drops the space, but the lookup uses the child name "Lost Password"
        /// with one. Renaming either side without the other makes this property return null.
        /// </summary>
        private FairyGUI.GObject LostPassword
        {
            get
            {
                if(data_LostPassword == null)
                {
                    data_LostPassword = m_Component.GetChild("Lost Password");
                }
                return data_LostPassword;
            }
        }

        /// <summary>
        /// Its click only closes the pop-up.
        /// </summary>
        private FairyGUI.GObject btn_try
        {
            get
            {
                if(data_btn_try == null)
                {
                    data_btn_try = m_Component.GetChild("btn_try");
                }
                return data_btn_try;
            }
        }

        /// <summary>
        /// Its click raises Forget and then closes the pop-up.
        /// </summary>
        private FairyGUI.GObject btn_forget
        {
            get
            {
                if(data_btn_forget == null)
                {
                    data_btn_forget = m_Component.GetChild("btn_forget");
                }
                return data_btn_forget;
            }
        }

        /// <summary>
        /// Fetched by the name PopPasswordError, which matches the class name but is looked up as
        /// an ordinary child.
        /// </summary>
        private FairyGUI.GObject PopPasswordError
        {
            get
            {
                if(data_PopPasswordError == null)
                {
                    data_PopPasswordError = m_Component.GetChild("PopPasswordError");
                }
                return data_PopPasswordError;
            }
        }

    }
}
