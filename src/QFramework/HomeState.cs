/*
 * Top-level home state. Entry opens the HomePage_Main_Home panel and then starts a nested
 * HomeUICtr machine. Exit destroys that machine before closing the panel, undoing the steps in
 * reverse order.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class HomeState : State
{
    private HomePage_Main_Home m_Panel;
    /// <summary>
    /// Holds the nested machine from EnterState until ExitState, so that ExitState can destroy it.
    /// </summary>
    private IEntity m_Machine;

    public HomeState(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "HomeState";
    }

    public HomeState()
    {
        stateID = "HomeState";
    }

    public override void EnterState()
    {
        Debug.Log("HomeState EnterState");
        m_Panel = FUIMgr.OpenPanel<HomePage_Main_Home>((int)QPanelLayerType.Panel, null);
        // A new HomeUICtr machine begins with "Normal" on every entry and ends in ExitState.
        m_Machine = this.StateMachine<HomeUICtr>().Begin(null, "Normal");
    }

    public override void ExitState()
    {
        m_Machine.Destroy();
        FUIMgr.ClosePanle<HomePage_Main_Home>();
    }

    public override void update()
    {

    }
}
}
