/*
 * Runs the home tab inside HomeUICtr. On entry it registers a HomeModel proxy, opens
 * HomePage_Top_info and broadcasts it in a ComponentMsg. On exit it closes the panel and then
 * removes the proxy under the name Home.Model.
 */
using FairyGUI;
using TalriRel.Proxy;
using TalriRel.Proxy.Home;
using QFramework;
using UnityEngine;


namespace QFramework
{
public class HomePage : State
{
    public HomePage(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "HomePage";
    }

    public HomePage()
    {
        stateID = "HomePage";
    }

    public override void EnterState()
    {
        QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new HomeModel());
        HomePage_Top_info tempUI = FUIMgr.OpenPanel<HomePage_Top_info>((int)QPanelLayerType.Panel, null);
        // Sent under the same DiscoveryViewID.SendComponent ID as the Discovery and My pages; Name
        // tells the panels apart.
        QMsgCenter.Instance.SendMsg(QMsg.Allocate<ComponentMsg>(DiscoveryViewID.SendComponent).Init<ComponentMsg>(x =>
        {
            x.Component = tempUI;
            x.Name = typeof(HomePage_Top_info).ToString();
        }));
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<HomePage_Top_info>();
        QSingleton<ModelProxyManager>.Instance.RemovModelProxy("Home.Model");
    }

    public override void update()
    {

    }
}
}
