/*
 * Sign-up screen state of the main machine, reached by the register transition. Entry opens
 * SignUp_Main on the Panel layer, and exit closes it.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class Register : State
{
    public Register(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "Register";
    }

    public Register()
    {
        stateID = "Register";
    }

    public override void EnterState()
    {
        FUIMgr.OpenPanel<SignUp_Main>((int)QPanelLayerType.Panel, null);
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<SignUp_Main>();
    }


    public override void update()
    {
      
    }
}
}
