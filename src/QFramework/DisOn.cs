/*
 * A state whose only work happens on exit, where it closes the Discovery_Main panel; entering it
 * and each update do nothing.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class DisOn :State
{
    public DisOn(IEntity parentEntity):base(parentEntity)
    {
        stateID = "DisOn";
    }

    public DisOn()
    {
        stateID = "DisOn";
    }

    public override void EnterState()
    {
        
        
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<Discovery_Main>();
        
    }


    public override void update()
    {

    }
}
}
