/*
 * A state that does nothing on enter or exit and writes "Fsm2" to the Unity log on every update
 * while it is current.
 */
using QFramework;
using UnityEngine;

namespace QFramework
{
public class FsmState1 : State
{
    public FsmState1(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "FsmState1";
    }

    public FsmState1()
    {
        stateID = "FsmState1";
    }

    public override void EnterState()
    {

    }

    public override void ExitState()
    {

    }

    public override void update()
    {
        Debug.Log("Fsm2");
    }
}
}
