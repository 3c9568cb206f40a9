/*
 * Login screen state of the main machine. Entry opens LogIn_Main, exit closes it, and while the
 * state is current each K press opens LogIn_Main again.
 */
using FairyGUI;
using TalriRel.Proxy;
using EvteRio;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class Login : State
{
    public Login(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "Login";
    }

    public Login()
    {
        stateID = "Login";
    }

    public override void EnterState()
    {
        FUIMgr.OpenPanel<LogIn_Main>((int)QPanelLayerType.Panel, null);
 
        
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<LogIn_Main>();
    }


    public override void update()
    {
        // GetKeyDown is true only in the frame the key goes down, so holding K opens the panel
        // once.
        if (Input.GetKeyDown(KeyCode.K))
        {
            FUIMgr.OpenPanel<LogIn_Main>((int)QPanelLayerType.Panel, null);
        }
    }

    


}
}
