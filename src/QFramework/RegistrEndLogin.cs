using TalriRel.Proxy;
using TalriRel.Proxy.Account;
using QFramework;
using System;
using UnityEngine;

namespace QFramework
{
/// <summary>
/// Final step of the recovery path; it handles sign-in and sign-up messages.
/// </summary>
public class RegistrEndLogin : State
{
    public RegistrEndLogin(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "RegistrEndLogin";
        // All three are subscribed when the state is built, so they respond whatever state is
        // current.
        parent.Subscribe("SendVerify", SendVerify);
        parent.Subscribe("Login", SignIn);
        parent.Subscribe("SignUp", SignUp);
    }

    public override void EnterState()
    {
        
    }

    private void SendVerify(IEntity entity, params object[] obj)
    {

    }

    private void SignIn(IEntity entity, object[] obj)
    {
        EvteRio.AccountInfo info = new EvteRio.AccountInfo();
        // obj[0] is the username and obj[1] the password; both must be strings.
        info.Password = (string)obj[1] ;
        info.Username = (string)obj[0];
        QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Account.SignIn");
        IProxy proxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Account.SignIn");
        (proxy as ISignIn).SignIn(info.Username, info.Password, QEnumPrivacyPolicyType.Mirage, (string message, EvteRio.AccountInfo userInfo) =>
        {
            switch(message)
            {
                // Only "0" moves the machine to LoginSucceed; other results are ignored.
                case "0":
                    parent.SetState(LoginInCtr.Transtion.succeed);
                    break;
            }
        });
    }

    private void SignUp(IEntity entity, object[] obj)
    {
        // RegistrEndLogin has no "register" edge, so this request does not change state.
        parent.SetState(LoginInCtr.Transtion.register);
    }

    public override void ExitState()
    {

    }

    public override void update()
    {

    }
}
}
