/*
 * Model module that registers the four account proxies (login, image verify code, mobile
 * registration and password reset) with ModelProxyManager when it is registered. When it is
 * removed, it removes the same four by name, which runs each proxy's OnRemove.
 */
using TalriRel.Proxy;
using QFramework;

namespace TalriRel.Proxy.Account
{
    /*
     * 账号子模块 
     * 主要注册账号相关代理对象
     * 包含功能：登录相关、注册相关、找回密码相关
     * Model为view层提供唯一通讯接口
     */
    public class AccountModel : ModelProxy
    {
        public const string Name = "Account.Model";

        public AccountModel() : base(AccountModel.Name) { }

        public override void OnRegister()
        {
            RegisterProxy(new Login() );

            RegisterProxy(new ImageVerifyCode());

            RegisterProxy(new RegisterMobile());

            RegisterProxy(new ForgotPassword());
        }

        public override void OnRemove()
        {
            RemoveProxy(Login.Name);

            RemoveProxy(ImageVerifyCode.Name);

            RemoveProxy(RegisterMobile.Name);

            RemoveProxy(ForgotPassword.Name);
        }
    }

}
