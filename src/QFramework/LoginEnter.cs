using TalriRel.Proxy;
using TalriRel.Proxy.Account;
using EvteRio;
using QFramework;
using System;

namespace QFramework
{
/// <summary>
/// First sign-in step; it listens for "TryLogin" only while it is active.
/// </summary>
public class LoginEnter : State
{
    public LoginEnter(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "LoginEnter";
    }

    public LoginEnter() 
    {
        stateID = "LoginEnter";
    }

    public override void EnterState()
    {
        // Subscribed on entry and removed on exit, so each entry adds exactly one handler.
        parent.Subscribe("TryLogin", TryLogin);
    }

    private void TryLogin(IEntity entity, params object[] obj)
    {
        // obj[0] is the user and obj[1] the password, both strings.
        string user = (string)obj[0];
        string password = (string)obj[1];
        IProxy proxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Account.Login");
        (proxy as ILogin).Login(user, password, (string msg, AccountInfo userInfo) =>
        { 
            // The proxy hands the message, not the code; the account it hands is empty when the
            // sign-in is refused, which opens the password-error popup.
            switch(userInfo.userId != null ? "0" : msg)
            {
                // Only "0" moves the machine to LoginSucceed.
                case "0":
                    parent.SetState(LoginInCtr.Transtion.succeed);
                    break;
                default:
                    FUIMgr.OpenPanel<LogIn_PopPasswordError>(FGUILayer.BOX, null);
                    break;
            }
        });
    }

    public override void ExitState()
    {
        parent.Relieve("TryLogin", TryLogin);
    }

    public override void update()
    {

    }
}
}
