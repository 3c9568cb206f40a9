/*
 * An end state for the login machine. Its enter, exit and update are empty, and LoginInCtr gives
 * it no outgoing transitions.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class LoginSucceed : State
{
    public LoginSucceed(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "LoginSucceed";
    }

    public LoginSucceed() 
    {
        stateID = "LoginSucceed";
    }

    public override void EnterState()
    {
    }

    public override void ExitState()
    {
    }


    public override void update()
    {

    }
}
}
