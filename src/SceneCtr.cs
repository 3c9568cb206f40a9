/*
 * On start, initializes resources, then registers a HomeModel with the proxy manager.
 */
using UnityEngine;
using QFramework;

public class SceneCtr : MonoBehaviour
{
    void Start()
    {
        ResMgr.Init();
        QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RegisterModelProxy(new TalriRel.Proxy.Home.HomeModel());
    }
}
