/*
 * Shows the detail panel for the app chosen in the parent. On entry it opens Details_AppDetail on
 * the Panel layer with the parent's AppInfo and CurrentItemIndex, and on exit it closes that
 * panel.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class AppDetailState : State
{
    public AppDetailState(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "AppDetailState";
    }

    public AppDetailState()
    {
        stateID = "AppDetailState";
    }

    public override void EnterState()
    {
        // The parent must implement IMainControl; otherwise the as-cast gives null and this line
        // throws.
        AppInfo appInfo = (parent as IMainControl).AppInfo;
        FUIMgr.OpenPanel<Details_AppDetail>((int)QPanelLayerType.Panel, new Details_AppDetailData()
        {
            Info = appInfo,
            ItemIndex = (parent as IMainControl).CurrentItemIndex
        });
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<Details_AppDetail>();
    }

    public override void update()
    {

    }
}
}
