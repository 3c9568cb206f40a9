/*
 * An empty placeholder state with the ID FsmState; enter, exit and update do nothing, so only the
 * transitions given to it matter.
 */
using QFramework;

namespace QFramework
{
public class FsmState : State
{
    public FsmState(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "FsmState";
    }

    public FsmState()
    {
        stateID = "FsmState";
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
