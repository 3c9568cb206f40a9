/*
 * A state that only writes a line to the Unity log when the machine enters or leaves it; its
 * per-frame update is empty.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class DetailState : State
{
    public DetailState(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "DetailState";
    }

    public DetailState()
    {
        stateID = "DetailState";
    }

    public override void EnterState()
    {
        Debug.Log("enter AppInfo ctl DetailState!!!");
    }

    public override void ExitState()
    {
        Debug.Log("exit AppInfo ctl DetailState!!!");
    }

    public override void update()
    {

    }
}
}
