/*
 * Registers the ReleaseVersion and CurrentVersion proxies. On a Version event it asks
 * ReleaseVersion for the record matching the running app's version code, then sends that record in
 * a RefreshVersion message. The event's own data is not read.
 */
using Google.Protobuf.Collections;
using TalriRel.Proxy;
using TalriRel.Event;
using QFramework;
using System;
using UnityEngine;
using TalriRel.Proxy.Version;

namespace TalriRel.Proxy.Version
{
    /// <summary>
    /// 版本模块Model
    /// </summary>
    public class VersionModel : ModelProxy
    {
        public const string Name = "Version.Model";

        public VersionModel() 
            : base(VersionModel.Name)
		{
        }

        public override void OnRegister()
        {

            RegisterProxy(new ReleaseVersion());
            RegisterProxy(new CurrentVersion());
        }

        public override void OnRemove()
        {
            RemoveProxy(ReleaseVersion.Name);
            RemoveProxy(CurrentVersion.Name);
        }

        public override void RegisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.RegisterModelEvent<VersionEventID>(VersionEventID.Version, OnReleaseVersionEvent);
        }

        public override void UnregisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.UnRegistModelEvent<VersionEventID>(VersionEventID.Version);
        }

        private void OnReleaseVersionEvent(QMsg msg)
        {
            // Both proxies are fetched by name through the ModelProxyManager singleton. If a
            // lookup returns null or another type, the as cast gives null and the call throws.
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(ReleaseVersion.Name);

            (proxy as IReleaseVerion).GetReleaseVersion(this.GetCurrentVersionCode(), (version) =>
            {

                // This is sent only from ReleaseVersion's callback, so no message follows a failed
                // request.
                QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(VersionViewID.RefreshVersion).Init(J =>
                {
                    J.SetData(version);
                }));
            });
        }
        /// <summary>
        /// Delegates to CurrentVersion.GetVersionCode, so version "1.2.3" sends code 123.
        /// </summary>
        private int GetCurrentVersionCode()
        {
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(CurrentVersion.Name);
            return  (proxy as ICurrentVersion).GetVersionCode();
        }
    }
}
