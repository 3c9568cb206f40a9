/*
 * A state that only carries the ID RegisterAccount; its enter, exit and update hooks are all
 * empty.
 */
using QFramework;

namespace QFramework
{
public class RegisterAccount : State
{
    public RegisterAccount(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "RegisterAccount";
      
    }

    public RegisterAccount()
    {
        stateID = "RegisterAccount";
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
