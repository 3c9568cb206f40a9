/*
 * Mobile registration proxy that wraps the AccountManager calls for checking a registered number,
 * sending a verify code and registering, and replies to the caller with a code and a message.
 */
using EvteRio;
using System;

namespace TalriRel.Proxy.Account
{
    //注册-手机注册
    public class RegisterMobile : Proxy, IRegisterMobile
    {
        public const string Name = "Account.Register";

        public RegisterMobile() : base(RegisterMobile.Name) { }

        public void ExistUserId(string userId, Action<string, string> response)
        {
            // Each method here returns without contacting AccountManager when the callback is
            // null.
            if (response == null)
            {
                return;
            }

            AccountManager.Instance.IsMobileRegistered(userId, x => 
            {
                // A successful lookup means the number is already registered, so this reports code
                // "0" with an already-exists message. A failed lookup forwards the service's error
                // code and its explanation.
                if (x.isSuccess)
                {
                    response("0", "用户名已存在");
                }
                else
                {
                    response(x.errorCode, ErrorCode.ExplainCode(x.errorCode));
                }
            });
        }

        public void SendVerifyCode(string userId, string verifyImageCode, Action<string, string> response)
        {
            if (response == null)
            {
                return;
            }

            // Uses the Register verify type, whereas ForgotPassword makes the same call with the
            // ForgotPassword type.
            AccountManager.Instance.SendMobileVerifyCode(AccountManager.VerifyType.Register,userId, verifyImageCode, x=> 
            {
                response(x.errorCode, ErrorCode.ExplainCode(x.errorCode));
            });
        }

        #region IRegisterMobile implementation
        void IRegisterMobile.Register(string userId, string password, string verifyCode, Action<string, string> response)
        {
            if (response == null)
            {
                return;
            }

            AccountManager.Instance.RegisterMobile(userId, password, verifyCode,x=> 
            {
                response(x.errorCode, ErrorCode.ExplainCode(x.errorCode));
            });
        }

        #endregion
    }

}
