/*
 * A state with the id "WeChatLogin" whose enter, exit and update hooks all do nothing.
 */
using QFramework;
using UnityEngine;
using EvteRio;

namespace QFramework
{
/// <summary>
/// 微信登陆
/// </summary>
public class WeChatLogin : State
{
    /// <summary>
    /// Both constructors set the same stateID.
    /// </summary>
    public WeChatLogin(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "WeChatLogin";
    }
    public WeChatLogin()
    {
        stateID = "WeChatLogin";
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
