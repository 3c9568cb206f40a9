/*
 * Runs the Discovery tab inside HomeUICtr. On entry it registers a DiscoveryModel proxy, opens
 * Discovery_Main and broadcasts the panel in a ComponentMsg; on exit it closes the panel and then
 * removes the proxy. The model is registered before the panel opens and removed after it closes,
 * so it spans the panel's whole life.
 */
using FairyGUI;
using TalriRel.Proxy;
using TalriRel.Proxy.Discovery;
using QFramework;
using UnityEngine;


namespace QFramework
{
public class DiscoveryPage : State
{
    public DiscoveryPage(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "DiscoveryPage";
    }

    public DiscoveryPage()
    {
        stateID = "DiscoveryPage";
    }

    public override void EnterState()
    {
        QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new DiscoveryModel());
        Discovery_Main tempUI = FUIMgr.OpenPanel<Discovery_Main>((int)QPanelLayerType.Panel, null);
        QMsgCenter.Instance.SendMsg(QMsg.Allocate<ComponentMsg>(DiscoveryViewID.SendComponent).Init<ComponentMsg>(x =>
        {
            x.Component = tempUI;
            x.Name = typeof(Discovery_Main).ToString();
        }));

    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<Discovery_Main>();
        QSingleton<ModelProxyManager>.Instance.RemovModelProxy(DiscoveryProxyName.Model);
    }

    public override void update()
    {
        // GetKeyDown is true only in the frame K goes down, so each press opens the uninstall
        // popup once and inits it with fresh data.
        if (Input.GetKeyDown(KeyCode.K))
        {
            FUIMgr.OpenPanel<Common_AppUninstall>((int)QPanelLayerType.Panel, null).Init(new Common_AppUninstallData());
        }
    }
}
}
