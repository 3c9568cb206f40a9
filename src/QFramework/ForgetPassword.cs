/*
 * Handles the forgotten-password step of the login machine. It listens for "SendVerify" on its
 * parent and asks the Account.ForgotPassword proxy to send a code to the given phone number. When
 * the reply carries the success code, it moves the machine to RegistrEndLogin.
 */
using FairyGUI;
using TalriRel.Proxy;
using TalriRel.Proxy.Account;
using QFramework;
using System;
using UnityEngine;

namespace QFramework
{
public class ForgetPassword : State
{
    public ForgetPassword(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "ForgetPassword";
        // The subscription is made once, at construction rather than in EnterState, so the handler
        // answers whichever state is current. The parameterless constructor subscribes nothing.
        parent.Subscribe("SendVerify", SendVerify);
    }

    public ForgetPassword() 
    {
        stateID = "ForgetPassword";
    }

    public override void EnterState()
    {

    }
    private void SendVerify(IEntity entity, params object[] obj)
    {
        string phonenumber = (string)obj[0];
        // Exceptions thrown while looking up or calling the proxy are logged, and the state stays
        // where it is.
        try
        {
            IProxy proxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Account.ForgotPassword");
            (proxy as IForgotPassword).SendVerifyCod(phonenumber, null, (string code, string msg) =>
            {
                switch (code)
                {
                    // Only the success code acts: it leads on to RegistrEndLogin; any other code leaves
                    // the state unchanged.
                    case EvteRio.ErrorCode.SUCCESS:
                        parent.SetState(LoginInCtr.Transtion.registerend);
                        break;
                } 
            });
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    public override void ExitState()
    {

    }


    public override void update()
    {

    }
}
}
