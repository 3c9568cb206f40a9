/*
 * Runs the My tab inside HomeUICtr. Entry registers a MyModel proxy, opens MyPage_Main and
 * broadcasts it in a ComponentMsg. Exit closes the panel and then removes the proxy by
 * MyProxyName.Model.
 */
using FairyGUI;
using TalriRel.Proxy;
using TalriRel.Proxy.My;
using QFramework;
using UnityEngine;


namespace QFramework
{
public class MyPage : State
{
    public MyPage(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "MyPage";
    }

    public MyPage()
    {
        stateID = "MyPage";
    }

    public override void EnterState()
    {
        QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new MyModel());
        MyPage_Main tempUI= FUIMgr.OpenPanel<MyPage_Main>((int)QPanelLayerType.Panel, null);
        QMsgCenter.Instance.SendMsg(QMsg.Allocate<ComponentMsg>(DiscoveryViewID.SendComponent).Init<ComponentMsg>(x =>
        {
            x.Component = tempUI;
            // The full type name lets receivers of the shared SendComponent message tell this
            // panel from the home and discovery panels.
            x.Name = typeof(MyPage_Main).ToString();
        }));
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<MyPage_Main>();
        QSingleton<ModelProxyManager>.Instance.RemovModelProxy(MyProxyName.Model);
    }

    public override void update()
    {

    }
}
}
