/*
 * Runs the login panel and its forgot-password flow on one component, whose controller c1 picks
 * the page: 0 for login, 1 for phone entry, 2 for the code and new password. InitUI adds the
 * empty-input rule, starts a LoginInCtr state machine at Normal and reacts to its state changes.
 * RegisterUIEvent binds the buttons, which check input and forward requests as state-machine
 * events. StartResendCountdown locks the resend button for a timed countdown, and OnHide ends the
 * countdown by setting Exit.
 */
using System;
using QFramework;
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class LogIn_Main : FGUIBehaviour {
        private LoginInCtr m_StateMachine; //statemachine
        private LogIn_MainData m_Data;

        #region CLIENT_SECTION

        public static string Url {
            get { return url; }
        }

        private static string url = "ui://xph0ipv9nn4o0";
        TextCondition common = new TextCondition();
        TextCondition account = new TextCondition();
        /// <summary>
        /// Set by OnHide and cleared by OnShow. The countdown's dispose check reads it so the
        /// countdown stops once the panel is hidden.
        /// </summary>
        bool Exit;
        #endregion

        #region LifeCycle

        protected override void InitUI (IUIData uiData = null) {
            
            m_Data = uiData as LogIn_MainData;
            // The rule returns the empty-input message for null or empty text and the string "Nil"
            // otherwise. Callers treat "Nil" as a pass.
            common.Add(
                (string x)=>{
                    if(x == null || x.Length == 0){
                        return "账号密码不能为空";
                    }else{
                        return "Nil";
                    }
                }
            );
            // Stays disabled until the phone field holds at least 11 characters.
            btn_GetVerifyCode.enabled = false;
            m_StateMachine?.Destroy(); // a reopened panel runs InitUI again; its old machine ends here
            m_StateMachine = (LoginInCtr) this.StateMachine<LoginInCtr>()
            .OnValueChange((x,y)=>{
                // y is the name of the state just entered. Only the two named states below change
                // the page.
                switch(y){
                    case "LoginSucceed":
                        controller_c1.selectedIndex = 0;
                        // After a successful login the machine is reset and page 0 is restored
                        // before the switch to Home, so a later visit opens on the login page.
                        m_StateMachine.Reset();
                        this.StateMachineEvent(QMgrID.ChangeState,"Home");
                        break;
                    case "ForgetPassword":
                        controller_c1.selectedIndex = 1;
                        break;
                }
            })
            .Begin(null, System.Enum.GetName (typeof (LoginInCtr.State), LoginInCtr.State.Normal));
        }
        protected override void ProcessMsg (int eventId, QMsg msg) {

        }
        protected override void RegisterUIEvent () {
            btn_Login.onClick.Add (() => {
                // The account is checked first, and the password only if the account passes, so at
                // most one message box opens per click.
                var com = common.Comparison(text_Account.text);
                if(com == "Nil"){
                    var pass = common.Comparison(text_Password.text);
                    if(pass =="Nil"){
                        this.StateMachineEvent("TryLogin",text_Account.text,text_Password.text);
                    }else{
                        FUIMgr.OpenPanel<Common_ComVerify>(FGUILayer.BOX,new Common_ComVerifyData(){
                            text = pass
                        });
                    }
                }else{
                    FUIMgr.OpenPanel<Common_ComVerify>(FGUILayer.BOX,new Common_ComVerifyData(){
                            text = com
                        });
                }
            });
            btn_register.onClick.Add (() => {
                this.StateMachineEvent(QMgrID.ChangeState,"register");
            });
            btn_Forget.onClick.Add (() => {
                m_StateMachine.SetState<LoginInCtr.Transtion> (LoginInCtr.Transtion.Forget);
                controller_c1.selectedIndex = 1;
            });

            btn_back.onClick.Add(()=>{
                // Back steps down one page, 2 to 1 or 1 to 0, and tells the machine backForget or
                // backLogin. On page 0 it leaves for Home instead.
                if(controller_c1.selectedIndex == 2){
                    controller_c1.selectedIndex = 1;
                    m_StateMachine.SetState("backForget");
                }else if(controller_c1.selectedIndex == 1){
                    controller_c1.selectedIndex = 0;
                    m_StateMachine.SetState("backLogin");
                }else if(controller_c1.selectedIndex == 0){
                    this.StateMachineEvent(QMgrID.ChangeState,"Home");  
                }
            });

            btn_SendVerification.onClick.Add(()=>{
                //请求验证码
                this.StateMachineEvent("SendVerify",text_InputPhone.text);
                StartResendCountdown();
            });

            btn_Forgetclear.onClick.Add(()=>{
                    text_InputPhone.text = string.Empty;
                    btn_GetVerifyCode.enabled = false;
                });
            btn_GetVerifyCode.onClick.Add(()=>{
                //发送验证码
                this.StateMachineEvent("SendVerify",text_InputPhone.text);
                // Copies the entered number into page 2 before switching to that page.
                text_PhoneNum.text = text_InputPhone.text;
                controller_c1.selectedIndex = 2;
                StartResendCountdown();
            });
            
            btn_Hidden.onClick.Add(()=>{
                //明文或暗文
                if(this.btn_Hidden.asButton.selected){
                    this.text_Password.asTextInput.inputTextField.displayAsPassword = false;
                }else{
                    this.text_Password.asTextInput.inputTextField.displayAsPassword = true;
                }
            });

            btn_Clear.onClick.Add(()=>{
                text_Account.text = string.Empty;
            });
            btn_Reset.onClick.Add(()=>{
                // Sends the phone, code and new password together. No local check runs on this
                // page.
                this.StateMachineEvent("CPasswordLogin",text_InputPhone.text,text_ResetInputVerifyCode.text,text_ResetInputPassword.text);
            });

            text_InputPhone.asTextInput.onChanged.Add(()=>{
                // 11 or more characters enable the code button. Dropping back to 10 disables it
                // again.
                if(text_InputPhone.text.Length >= 11){
                    this.btn_GetVerifyCode.enabled = true;
                }else{
                    if(btn_GetVerifyCode.enabled){
                        this.btn_GetVerifyCode.enabled = false;
                    }
                }
            });
        }
        //开启一个60S倒计时，只要在倒计时内btn失效
        private void StartResendCountdown(){
            // A running countdown has already disabled the button. A second call, such as one from
            // btn_GetVerifyCode, returns here instead of starting a parallel timer.
            if(!btn_SendVerification.enabled)
                return;
            btn_SendVerification.enabled = false;
            // Each tick writes the current value and then decrements it, so the titles read 59S,
            // then 58S, one second apart. The sequence ends when time reaches 0 or Exit becomes
            // true, and OnDisposed then restores the plain title and re-enables the button.
            int time = 59;
            ClySequence.OverallRepeat().Event(()=>{
                btn_SendVerification.asButton.title = "重新发送"+ time-- + "S";
            }).Delay(1f).Begin()
            .DisposeWhen(()=> time <= 0 || Exit)
            .OnDisposed(() => {
                btn_SendVerification.asButton.title = "重新发送";
                btn_SendVerification.enabled = true;
            });
            
        }
        protected override void OnShow () {
            Exit = false;
            base.OnShow ();
        }

        protected override void OnHide () {
            Exit = true;
            base.OnHide ();
        }

        #endregion

        #region Log
        //日志打印方法!
        private void ShowLog (string content) {
            Debug.Log ("[LogIn_Main:]" + content);
        }

        #endregion
    }
}
