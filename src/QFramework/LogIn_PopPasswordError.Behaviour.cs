/*
 * Pop-up shown when a password is wrong. btn_try just closes it, while btn_forget raises a Forget
 * state-machine event with a null argument and then closes it. InitUI only stores the passed data.
 */
using QFramework;
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class LogIn_PopPasswordError : FGUIBehaviour {
        private LogIn_PopPasswordErrorData m_Data;

        #region CLIENT_SECTION

        public static string Url {
            get { return url; }
        }

        private static string url = "ui://xph0ipv9nn4oe";

        #endregion

        #region LifeCycle

        protected override void InitUI (IUIData uiData = null) {
            m_Data = uiData as LogIn_PopPasswordErrorData;
        }

        protected override void ProcessMsg (int eventId, QMsg msg) {

        }
        protected override void RegisterUIEvent () {
            btn_try.onClick.Add(()=>{
                // Closes the pop-up by its type through FUIMgr's ClosePanle.
                FUIMgr.ClosePanle<LogIn_PopPasswordError>();
            });

            btn_forget.onClick.Add(()=>{
                //打开修改密码框
                this.StateMachineEvent("Forget",null);
                FUIMgr.ClosePanle<LogIn_PopPasswordError>();
            });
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
            Debug.Log ("[LogIn_PopPasswordError:]" + content);
        }

        #endregion
    }
}
