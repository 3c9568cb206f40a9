/*
 * Lazy accessors for every named child of the login component, plus an uncached lookup of
 * controller c1. Each property fetches its child from m_Component by exact name on first read and
 * keeps it in the matching data_ field, so later reads skip the search. The Behaviour half reaches
 * the login, forgot-password and reset pages only through these properties.
 */
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class LogIn_Main
    {
        /// <summary>
        /// Each data_ field starts null. If a child is missing from the component its field stays
        /// null, so the name search repeats on every read of that property.
        /// </summary>
        private FairyGUI.GObject data_n67;
        private FairyGUI.GObject data_HeaderFenGeXian;
        private FairyGUI.GObject data_btn_back;
        private FairyGUI.GObject data_title;
        private FairyGUI.GObject data_Header;
        private FairyGUI.GObject data_n0;
        private FairyGUI.GObject data_text_Account;
        private FairyGUI.GObject data_btn_Clear;
        private FairyGUI.GObject data_XiaHuaXian;
        private FairyGUI.GObject data_XiaHuaXian1;
        private FairyGUI.GObject data_text_Password;
        private FairyGUI.GObject data_btn_Hidden;
        private FairyGUI.GObject data_btn_Login;
        private FairyGUI.GObject data_btn_wechat;
        private FairyGUI.GObject data_n12;
        private FairyGUI.GObject data_btn_Forget;
        private FairyGUI.GObject data_btn_register;
        private FairyGUI.GObject data_LogIn;
        private FairyGUI.GObject data_text_InputPhone;
        private FairyGUI.GObject data_XiaHuaXianForGet;
        private FairyGUI.GObject data_btn_Forgetclear;
        private FairyGUI.GObject data_btn_GetVerifyCode;
        private FairyGUI.GObject data_ForgetPassword;
        private FairyGUI.GObject data_yanzhengmayifasong;
        private FairyGUI.GObject data_text_ResetInputVerifyCode;
        private FairyGUI.GObject data_XiaHuaXianReset2;
        private FairyGUI.GObject data_btn_SendVerification;
        private FairyGUI.GObject data_btn_Reset;
        private FairyGUI.GObject data_text_ResetInputPassword;
        private FairyGUI.GObject data_XiaHuaXianReset;
        private FairyGUI.GObject data_text_PhoneNum;
        private FairyGUI.GObject data_RsetPssword;
        //FairyGUI.Controller对象引用
        Controller controller_c1 {
            // Not cached: every read calls GetController. The Behaviour half reads it on each page
            // switch, each back press and each state change it reacts to.
            get {
                return m_Component.GetController("c1");
            }
        }

        private FairyGUI.GObject n67
        {
            get
            {
                if(data_n67 == null)
                {
                    data_n67 = m_Component.GetChild("n67");
                }
                return data_n67;
            }
        }

        private FairyGUI.GObject HeaderFenGeXian
        {
            get
            {
                if(data_HeaderFenGeXian == null)
                {
                    data_HeaderFenGeXian = m_Component.GetChild("HeaderFenGeXian");
                }
                return data_HeaderFenGeXian;
            }
        }

        /// <summary>
        /// Its click steps c1 back one page, or raises the change to Home when already on page 0.
        /// </summary>
        private FairyGUI.GObject btn_back
        {
            get
            {
                if(data_btn_back == null)
                {
                    data_btn_back = m_Component.GetChild("btn_back");
                }
                return data_btn_back;
            }
        }

        private FairyGUI.GObject title
        {
            get
            {
                if(data_title == null)
                {
                    data_title = m_Component.GetChild("title");
                }
                return data_title;
            }
        }

        private FairyGUI.GObject Header
        {
            get
            {
                if(data_Header == null)
                {
                    data_Header = m_Component.GetChild("Header");
                }
                return data_Header;
            }
        }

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

        /// <summary>
        /// Read twice by the login click, once for the empty check and once as the first TryLogin
        /// argument. btn_Clear empties it.
        /// </summary>
        private FairyGUI.GObject text_Account
        {
            get
            {
                if(data_text_Account == null)
                {
                    data_text_Account = m_Component.GetChild("text_Account");
                }
                return data_text_Account;
            }
        }

        /// <summary>
        /// Clears only the account field and leaves the password as it was.
        /// </summary>
        private FairyGUI.GObject btn_Clear
        {
            get
            {
                if(data_btn_Clear == null)
                {
                    data_btn_Clear = m_Component.GetChild("btn_Clear");
                }
                return data_btn_Clear;
            }
        }

        private FairyGUI.GObject XiaHuaXian
        {
            get
            {
                if(data_XiaHuaXian == null)
                {
                    data_XiaHuaXian = m_Component.GetChild("XiaHuaXian");
                }
                return data_XiaHuaXian;
            }
        }

        private FairyGUI.GObject XiaHuaXian1
        {
            get
            {
                if(data_XiaHuaXian1 == null)
                {
                    data_XiaHuaXian1 = m_Component.GetChild("XiaHuaXian1");
                }
                return data_XiaHuaXian1;
            }
        }

        /// <summary>
        /// Checked with the same rule as the account and sent as the second TryLogin argument. It
        /// is converted with asTextInput for btn_Hidden's toggle, so it must be a text input for
        /// that conversion to return an object.
        /// </summary>
        private FairyGUI.GObject text_Password
        {
            get
            {
                if(data_text_Password == null)
                {
                    data_text_Password = m_Component.GetChild("text_Password");
                }
                return data_text_Password;
            }
        }

        /// <summary>
        /// Read through asButton.selected, so it must be a button. Its selected state decides
        /// whether the password is shown as plain text.
        /// </summary>
        private FairyGUI.GObject btn_Hidden
        {
            get
            {
                if(data_btn_Hidden == null)
                {
                    data_btn_Hidden = m_Component.GetChild("btn_Hidden");
                }
                return data_btn_Hidden;
            }
        }

        /// <summary>
        /// Its click runs the empty-input checks and then raises TryLogin, or opens a message box
        /// with the failing rule's text.
        /// </summary>
        private FairyGUI.GObject btn_Login
        {
            get
            {
                if(data_btn_Login == null)
                {
                    data_btn_Login = m_Component.GetChild("btn_Login");
                }
                return data_btn_Login;
            }
        }

        private FairyGUI.GObject btn_wechat
        {
            get
            {
                if(data_btn_wechat == null)
                {
                    data_btn_wechat = m_Component.GetChild("btn_wechat");
                }
                return data_btn_wechat;
            }
        }

        private FairyGUI.GObject n12
        {
            get
            {
                if(data_n12 == null)
                {
                    data_n12 = m_Component.GetChild("n12");
                }
                return data_n12;
            }
        }

        /// <summary>
        /// Its click moves the machine to the Forget transition and shows page 1 directly, without
        /// waiting for a state-change callback.
        /// </summary>
        private FairyGUI.GObject btn_Forget
        {
            get
            {
                if(data_btn_Forget == null)
                {
                    data_btn_Forget = m_Component.GetChild("btn_Forget");
                }
                return data_btn_Forget;
            }
        }

        /// <summary>
        /// Its click raises a ChangeState event to the register state.
        /// </summary>
        private FairyGUI.GObject btn_register
        {
            get
            {
                if(data_btn_register == null)
                {
                    data_btn_register = m_Component.GetChild("btn_register");
                }
                return data_btn_register;
            }
        }

        private FairyGUI.GObject LogIn
        {
            get
            {
                if(data_LogIn == null)
                {
                    data_LogIn = m_Component.GetChild("LogIn");
                }
                return data_LogIn;
            }
        }

        /// <summary>
        /// Its onChanged listener enables or disables btn_GetVerifyCode by text length. Its text is
        /// sent with SendVerify and CPasswordLogin and is copied into text_PhoneNum. It is used
        /// through asTextInput, so it must be a text input.
        /// </summary>
        private FairyGUI.GObject text_InputPhone
        {
            get
            {
                if(data_text_InputPhone == null)
                {
                    data_text_InputPhone = m_Component.GetChild("text_InputPhone");
                }
                return data_text_InputPhone;
            }
        }

        private FairyGUI.GObject XiaHuaXianForGet
        {
            get
            {
                if(data_XiaHuaXianForGet == null)
                {
                    data_XiaHuaXianForGet = m_Component.GetChild("XiaHuaXianForGet");
                }
                return data_XiaHuaXianForGet;
            }
        }

        /// <summary>
        /// Its click empties the phone field and disables btn_GetVerifyCode directly, so the code
        /// button is off again after clearing.
        /// </summary>
        private FairyGUI.GObject btn_Forgetclear
        {
            get
            {
                if(data_btn_Forgetclear == null)
                {
                    data_btn_Forgetclear = m_Component.GetChild("btn_Forgetclear");
                }
                return data_btn_Forgetclear;
            }
        }

        /// <summary>
        /// Disabled in InitUI and enabled at 11 characters. Its click sends the code request,
        /// copies the number to text_PhoneNum, shows page 2 and starts the resend countdown.
        /// </summary>
        private FairyGUI.GObject btn_GetVerifyCode
        {
            get
            {
                if(data_btn_GetVerifyCode == null)
                {
                    data_btn_GetVerifyCode = m_Component.GetChild("btn_GetVerifyCode");
                }
                return data_btn_GetVerifyCode;
            }
        }

        private FairyGUI.GObject ForgetPassword
        {
            get
            {
                if(data_ForgetPassword == null)
                {
                    data_ForgetPassword = m_Component.GetChild("ForgetPassword");
                }
                return data_ForgetPassword;
            }
        }

        private FairyGUI.GObject yanzhengmayifasong
        {
            get
            {
                if(data_yanzhengmayifasong == null)
                {
                    data_yanzhengmayifasong = m_Component.GetChild("yanzhengmayifasong");
                }
                return data_yanzhengmayifasong;
            }
        }

        /// <summary>
        /// Holds the code typed on page 2, sent as the second CPasswordLogin argument.
        /// </summary>
        private FairyGUI.GObject text_ResetInputVerifyCode
        {
            get
            {
                if(data_text_ResetInputVerifyCode == null)
                {
                    data_text_ResetInputVerifyCode = m_Component.GetChild("text_ResetInputVerifyCode");
                }
                return data_text_ResetInputVerifyCode;
            }
        }

        private FairyGUI.GObject XiaHuaXianReset2
        {
            get
            {
                if(data_XiaHuaXianReset2 == null)
                {
                    data_XiaHuaXianReset2 = m_Component.GetChild("XiaHuaXianReset2");
                }
                return data_XiaHuaXianReset2;
            }
        }

        /// <summary>
        /// The resend button whose title and enabled flag the countdown rewrites. Its title is set
        /// through asButton, so it must be a button.
        /// </summary>
        private FairyGUI.GObject btn_SendVerification
        {
            get
            {
                if(data_btn_SendVerification == null)
                {
                    data_btn_SendVerification = m_Component.GetChild("btn_SendVerification");
                }
                return data_btn_SendVerification;
            }
        }

        /// <summary>
        /// Its click raises CPasswordLogin with the phone number, code and new password read at
        /// click time.
        /// </summary>
        private FairyGUI.GObject btn_Reset
        {
            get
            {
                if(data_btn_Reset == null)
                {
                    data_btn_Reset = m_Component.GetChild("btn_Reset");
                }
                return data_btn_Reset;
            }
        }

        /// <summary>
        /// Holds the new password, sent as the third CPasswordLogin argument.
        /// </summary>
        private FairyGUI.GObject text_ResetInputPassword
        {
            get
            {
                if(data_text_ResetInputPassword == null)
                {
                    data_text_ResetInputPassword = m_Component.GetChild("text_ResetInputPassword");
                }
                return data_text_ResetInputPassword;
            }
        }

        private FairyGUI.GObject XiaHuaXianReset
        {
            get
            {
                if(data_XiaHuaXianReset == null)
                {
                    data_XiaHuaXianReset = m_Component.GetChild("XiaHuaXianReset");
                }
                return data_XiaHuaXianReset;
            }
        }

        /// <summary>
        /// Shows the number copied in when the code is requested from page 1.
        /// </summary>
        private FairyGUI.GObject text_PhoneNum
        {
            get
            {
                if(data_text_PhoneNum == null)
                {
                    data_text_PhoneNum = m_Component.GetChild("text_PhoneNum");
                }
                return data_text_PhoneNum;
            }
        }
        /// <summary>
        /// Looked up by the child name RsetPssword, spelled as it stands in the component, so the
        /// two must stay identical.
        /// </summary>
        private FairyGUI.GObject RsetPssword
        {
            get
            {
                if(data_RsetPssword == null)
                {
                    data_RsetPssword = m_Component.GetChild("RsetPssword");
                }
                return data_RsetPssword;
            }
        }

    }
}
