/*
 * Login proxy that keeps the last successful MirageLoginResponse in Data and answers from it while
 * that response reports success. AutoLogin and Login contact AccountManager only when no matching
 * session is cached. They store a response only on success, but always pass its errmsg and
 * accountInfo to the caller.
 */
using System;
using UnityEngine;
using EvteRio;
using QFramework;

namespace TalriRel.Proxy.Account
{
    //登录模块，记录用户登录信息，用户自动登录数据
    public class Login : Proxy, ILogin
    {
        public const string Name = "Account.Login";

        public Login() : base(Login.Name) { }

        /// <summary>
        /// Precondition: Data must hold a MirageLoginResponse, as it does after a successful login;
        /// otherwise this throws NullReferenceException.
        /// </summary>
        public AccountInfo GetUserInfo()
        {
            return (Data as MirageLoginResponse).accountInfo;
        }


        public bool IsLogon { get { return this.Data != null && (Data as MirageLoginResponse).IsSuccess; } }

        void ILogin.AutoLogin(Action<string, AccountInfo> response)
        {

            if (IsLogon)
            {
                response(string.Empty, (Data as MirageLoginResponse).accountInfo);
            } else
            {

                AccountManager.Instance.GetAccountInfo(x =>
                {
                    // A failed lookup leaves any earlier Data in place, and the caller still
                    // receives errmsg and the returned accountInfo.
                    if (x.IsSuccess)
                    {
                        Data = x;
                    }
                    response(x.errmsg, x.accountInfo);
                });
            }
            
            
        }

        void ILogin.Login(string userId, string password, Action<string, AccountInfo> response)
        {
            // A cached session answers at once only for the same userId. Logging in as another
            // user goes to the server and, on success, replaces Data.
            if (IsLogon && (Data as MirageLoginResponse).accountInfo.userId.Equals(userId))
            {
                response(string.Empty, (Data as MirageLoginResponse).accountInfo);
                return;
            }

            // A userId containing '@' is treated as an email address. Any other userId, such as a
            // digit-only phone number, uses mobile login.
            if (IsEmailLogin(userId))
            {
                AccountManager.Instance.LoginWithEmail(userId, password, x =>
                {
                    if (x.IsSuccess)
                    {
                        Data = x;
                    }
                    response(x.errmsg, x.accountInfo);
                });
            } else
            {
                AccountManager.Instance.LoginWithMobile(userId, password, x =>
                {
                    if (x.IsSuccess)
                    {
                        Data = x;
                    }
                    response(x.errmsg, x.accountInfo);
                });
            }
            
        }

        private bool IsEmailLogin(string userId)
        {
            return userId.Contains("@");
        }
    }

}
