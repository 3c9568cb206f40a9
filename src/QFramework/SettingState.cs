/*
 * A state that, on entry, registers the Version and Setting model proxies and then opens
 * SettingPage_Main. On exit it closes the page first and then removes the proxies by the keys
 * "Setting.Model" and "Version.Model", the reverse of registration order.
 */
using QFramework;
using UnityEngine;

namespace QFramework
{
/// <summary>
/// Setting的状态
/// </summary>
public class SettingState : State
{
    /// <summary>
    /// Both constructors set the same stateID.
    /// </summary>
    public SettingState(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "SettingState";
    }
    public SettingState()
    {
        stateID = "SettingState";
    }
    public override void EnterState()
    {
        QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RegisterModelProxy(new TalriRel.Proxy.Version.VersionModel());
        QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RegisterModelProxy(new TalriRel.Proxy.Setting.SettingModel());
        FUIMgr.OpenPanel<SettingPage_Main>(0);
    }

    public override void ExitState()
    {

        FUIMgr.ClosePanle<SettingPage_Main>();
        QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RemovModelProxy("Setting.Model");
        QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RemovModelProxy("Version.Model");

    }
    public override void update()
    {

    }

}
}
