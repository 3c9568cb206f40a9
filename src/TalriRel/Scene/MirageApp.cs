/*
 * Singleton that starts and stops the app. InitApp sets the status bar, initializes resources,
 * starts the main state machine in "Normal", registers the common and account modules and loads
 * the common UI package. Dispose removes the common module, disposes the manager and destroys the
 * state machine.
 */
using TalriRel.Event;
using TalriRel.Proxy;
using TalriRel.Proxy.Account;
using TalriRel.Proxy.Discovery;
using Telvetra.TalriRel.StatusBar;
using QFramework;
using UnityEngine;

namespace TalriRel.Scene
{
	public class MirageApp : QSingleton<MirageApp>
	{
        private MirageApp() {}

        ModelProxyManager mModelProxyManager;

        IEntity mMainControl;

        public void InitApp()
        {
            //设置状态栏
            QMonoSingleton<AppStatusBar>.Instance.SetStatusBar(AndroidStatusBar.States.TranslucentOverContent,true);
            ResMgr.Init();
            InitMainStateMachine();
            InitProxyManager();
            LoadCommonRes();
            QMonoSingleton<Telvetra.Mirage.Fps.ShowFps>.Instance.SetShowFps(true);
        }

        void InitMainStateMachine()
        {
            // Dispose calls Destroy on this without a null check, so InitApp must have run first.
            mMainControl = this.StateMachine<MainControl>().Begin(null, "Normal");
        }

        void InitProxyManager()
        {
            mModelProxyManager = QSingleton<ModelProxyManager>.Instance;
            // CommonModel is registered before AccountModel. The first registration also creates
            // AppEventCenter through its Instance property.
            mModelProxyManager.RegisterModelProxy(new Proxy.Common.CommonModel());
            mModelProxyManager.RegisterModelProxy(new AccountModel());
        }

        void LoadCommonRes()
        {
            FUIMgr.LoadPack<Common_AppCard>();
        }

        public override void Dispose()
        {
            if (mModelProxyManager != null)
            {
                mModelProxyManager.RemovModelProxy(Proxy.Common.CommonModel.Name);
                mModelProxyManager.Dispose();
                mModelProxyManager = null;
            }

            mMainControl.Destroy();
            base.Dispose();
        }

        /// <summary>
        /// Null before InitApp and after Dispose.
        /// </summary>
        public ModelProxyManager ModelProxyManager { get { return mModelProxyManager; } }
	}

}
