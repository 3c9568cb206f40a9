/*
 * Account contracts for login, mobile registration, password reset and image verify codes. Each
 * call reports back through a callback instead of returning a value.
 */
using EvteRio;
using System;

namespace TalriRel.Proxy.Account
{
    public interface ILogin
    {
        void AutoLogin(Action<string, AccountInfo> response);
        void Login(string userId, string password, Action<string, AccountInfo> response);
    }

    public interface IRegisterMobile
    {
        void ExistUserId(string userId, Action<string, string> response);
        void SendVerifyCode(string userId, string verifyImageCode, Action<string, string> response);
        void Register(string userId, string password, string verifyCode, Action<string, string> response);
    }

    public interface IForgotPassword
    {
        void SendVerifyCod(string userId, string verifyImageCode, Action<string, string> response);
    }

    /// <summary>
    /// Declares no members.
    /// </summary>
    public interface IImageVerifyCode
    {
    }
}
