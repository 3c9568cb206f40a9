/*
 * Builds the login machine: five states and the transitions between them, named like the Transtion
 * members. LoginEnter leads to WeChatLogin, ForgetPassword or LoginSucceed. ForgetPassword leads
 * back to LoginEnter or on to RegistrEndLogin, and RegistrEndLogin leads to LoginSucceed or back
 * to ForgetPassword. LoginSucceed leads nowhere. Only "Forget" is handled here; LoginEnter,
 * ForgetPassword and RegistrEndLogin call SetState on this entity themselves.
 */
using TalriRel.Proxy.Account;
using QFramework;

namespace QFramework
{
public class LoginInCtr : Entity
{
    public enum Transtion
    {
        isKey,
        wechat,
        register,
        Forget,
        SendVerification,
        succeed,
        isKey1,
        back,
        su,
        registerend,
        backForget,
        backLogin,
    }
    public LoginInCtr() : base()
    {
    }

    public LoginInCtr(object m_Obj) : base(m_Obj)
    {
    }
    protected override void RegisterEvent()
    {
        this.Subscribes<LoginInCtr>("Forget");
    }
    public override void ProcessMsg(string key, params object[] obj)
    {
        switch (key)
        {
            case "Forget":
                // Only LoginEnter has a Forget transition, so this message moves the machine to
                // ForgetPassword from LoginEnter.
                this.SetState(Transtion.Forget);             
            break;
      
        }
    }
    protected override void InitState()
    {
        LoginEnter loginEnter = new LoginEnter(this);
        loginEnter.AddTransition("wechat", "WeChatLogin");
        loginEnter.AddTransition("Forget", "ForgetPassword");
        loginEnter.AddTransition("succeed", "LoginSucceed");
        AddState(loginEnter);
        WeChatLogin wxlogin = new WeChatLogin(this);
        wxlogin.AddTransition("succeed", "LoginSucceed");
        AddState(wxlogin);
        ForgetPassword forget = new ForgetPassword(this);
        forget.AddTransition("backLogin", "LoginEnter");
        forget.AddTransition("registerend", "RegistrEndLogin");
        AddState(forget);
        LoginSucceed loginSucceed = new LoginSucceed(this);
        AddState(loginSucceed);

        RegistrEndLogin registrend = new RegistrEndLogin(this);
        registrend.AddTransition("succeed", "LoginSucceed");
        registrend.AddTransition("backForget", "ForgetPassword");
        AddState(registrend);
    }
    protected override void OnDestroy()
    {

    }
}
}
