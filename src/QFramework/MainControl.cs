/*
 * Runs the app's top-level screen machine and holds the app chosen for the detail screens.
 * RegisterEvent starts a one-shot version check and subscribes OnChangeState to the ChangeState
 * message. For the AppDetail and AppFullScreen targets, OnChangeState first fetches app detail and
 * stores it with the item index, and only then calls SetState. That order lets AppDetailState and
 * AppFullScreenState read filled-in values through IMainControl.
 */
using FairyGUI;
using TalriRel.Proxy;
using TalriRel.Proxy.Common;
using EvteRio;
using QFramework;
using System;

namespace QFramework
{
public class MainControl : Entity, IMainControl, IEntity
{
    public enum Transtion
    {
        isKey,
        AppDetail,
        Home,
        FullScreen,
        AppFullScreen,
        AppMain,
        Setting,
        login,
        register,
    }

    /// <summary>
    /// Set in the detail callback and cleared on AppMain; the detail states read it through the
    /// AppInfo property.
    /// </summary>
    private AppInfo m_AppInfo;
    private int m_CurrentItemIndex;
    public MainControl() : base()
    {
    }

    public MainControl(object m_Obj) : base(m_Obj)
    {
    }

    public AppInfo AppInfo
    {
        get
        {
            return m_AppInfo;
        }
    }

    public int CurrentItemIndex
    {
        get
        {
            return m_CurrentItemIndex;
        }
    }

    public override void ProcessMsg(string key, params object[] obj)
    {

    }

    protected override void RegisterEvent()
    {
        // 版本更新检测
        QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new TalriRel.Proxy.Version.VersionModel());
        // The handler is registered before the request goes out, so a reply delivered at once
        // still finds it.
        FGUIManager.Instance.RegisterEvent(VersionViewID.RefreshVersion, ProcessMsg);
        FGUIManager.Instance.SendMsg(QMsg.Allocate(VersionEventID.Version));

        this.Subscribe(QMgrID.ChangeState.ToString(), OnChangeState);
    }

    /// <summary>
    /// Overloads the empty string-keyed ProcessMsg; the method group passed to RegisterEvent binds
    /// to this int-keyed one by its signature.
    /// </summary>
    private void ProcessMsg(int key, object[] param)
    {
        switch (key)
        {
            // 版本请求回调
            case (int)VersionViewID.RefreshVersion:

                PackageVersion package = (PackageVersion)(param[0] as DataMsg).GetData[0];
                // This is a plain string comparison, not an ordering. A server version of 1.2.0
                // against an app version of 1.1.0 opens the popup, and so do 1.0.0 against 1.0 and
                // any lower server version.
                if (package.VersionName != UnityEngine.Application.version)
                {
                    FUIMgr.OpenPanel<SettingPage_ItemPopUpdate>((int)UIMessageCenter.QPanelLayerType.Panel, new SettingPage_ItemPopUpdateData()
                    {
                        VersionInfo = package.UpdateInfo,
                        url = package.PackageUrl,
                        VersionStr = package.VersionName,
                        isNeedUpdata = true
                    });
                    
                }
                // Every reply unregisters the handler and drops the version proxy, so the check
                // runs once per RegisterEvent whether or not the popup showed.
                FGUIManager.Instance.UnRegistEvent(VersionViewID.RefreshVersion, ProcessMsg);
                QSingleton<ModelProxyManager>.Instance.RemovModelProxy(VersionProxyName.Model);
                break;
        }
    }

    protected override void InitState()
    {
        // HomeState's transitions are AppDetail, Setting, login and register. The way back to
        // HomeState is named AppMain from the detail and settings states but Home from Login and
        // Register.
        HomeState state = new HomeState(this);
        state.AddTransition("AppDetail", "AppDetailState");
        state.AddTransition("Setting", "SettingState");
        state.AddTransition("login", "Login");
        state.AddTransition("register", "Register");
        AddState(state);
        AppDetailState aState = new AppDetailState(this);
        aState.AddTransition("AppFullScreen", "AppFullScreenState");
        aState.AddTransition("AppMain", "HomeState");
        AddState(aState);

        AppFullScreenState aFullScreenState = new AppFullScreenState(this);
        aFullScreenState.AddTransition("AppDetail", "AppDetailState");
        AddState(aFullScreenState);

        SettingState settingState = new SettingState(this);
        settingState.AddTransition("AppMain", "HomeState");
        AddState(settingState);

        Login loginState = new Login(this);
        loginState.AddTransition("Home", "HomeState");
        loginState.AddTransition("register", "Register");
        AddState(loginState);

        Register registerState = new Register(this);
        registerState.AddTransition("Home", "HomeState");
        registerState.AddTransition("login", "Login");
        AddState(registerState);
    }

    private void OnChangeState(IEntity entity, params object[] param)
    {
        UnityEngine.Debug.Log("current status:" + GetCurrentState());
        // param[0] names the transition. For the detail moves, param[1] is the app id and param[2]
        // must be a boxed int; anything else makes the unboxing cast throw.
        string state = param[0].ToString();
        switch (state)
        {
            case "AppDetail":
            case "AppFullScreen":
                // For example, {"AppDetail", "42", 3} fetches detail for app 42. The callback then
                // stores m_AppInfo and index 3, and runs the AppDetail transition.
                IProxy proxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy("Common.AppDetailInfo");
                (proxy as IAppDetailInfo).GetAppDetailInfo(param[1].ToString(), (AppInfo appInfo) =>
                    {
                        m_AppInfo = appInfo;
                        m_CurrentItemIndex = (int)param[2];
                        SetState(state);
                    });
                break;
            case "AppMain":
                // Clearing the value before the move means AppInfo reads null until the next
                // detail fetch.
                m_AppInfo = null;
                SetState(state);
                break;
            default:
                SetState(state);
                break;
        }
    }
    protected override void OnDestroy()
    {

    }
}
}
