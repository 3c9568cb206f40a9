/*
 * Password-reset proxy that forwards requests to AccountManager and reports each result to the
 * caller as an error code plus its ErrorCode.ExplainCode text.
 */
using EvteRio;
using System;
using UnityEngine;

namespace TalriRel.Proxy.Account
{
    //忘记密码-找回密码
    public class ForgotPassword : Proxy, IForgotPassword
    {
        public const string Name = "Account.ForgotPassword";

        public ForgotPassword() : base(ForgotPassword.Name) { }

        public void ResetPassword(string userId, string newPassword, string verifyCode, Action<string, string> response)
        {
            // A null callback makes the call a no-op, and AccountManager is not contacted.
            if (response == null)
            {
                return;
            }

            // AccountManager receives verifyCode before newPassword, the reverse of this method's
            // own parameter order.
            AccountManager.Instance.ForgotMobilePassword(userId,verifyCode,newPassword, x => 
            {
                response(x.errorCode,ErrorCode.ExplainCode(x.errorCode));
            });
            
        }

        public void SendVerifyCod(string userId, string verifyImageCode, Action<string, string> response)
        {
            if (response == null)
            {
                return;
            }

            AccountManager.Instance.SendMobileVerifyCode(AccountManager.VerifyType.ForgotPassword,userId, verifyImageCode, x =>
            {
                response(x.errorCode, ErrorCode.ExplainCode(x.errorCode));
            });
        }
    }

}
