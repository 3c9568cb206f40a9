/*
 * Ties the FQA proxy to the setting events. Registering this model registers FQA, and an FQA event
 * asks FQA for the list of the type carried in the event, then broadcasts that list as a
 * RefreshFQA message.
 */
using Google.Protobuf.Collections;
using TalriRel.Proxy;
using TalriRel.Event;
using QFramework;
using UnityEngine;
using TalriRel.Proxy.Setting;

namespace TalriRel.Proxy.Setting
{
    /// <summary>
    /// 设置模块Model
    /// </summary>
    public class SettingModel : ModelProxy
    {
        public const string Name = "Setting.Model";

        public SettingModel()
            : base(SettingModel.Name)
        {
        }

        public override void OnRegister()
        {

           RegisterProxy(new FQA());
        }

        public override void OnRemove()
        {
            RemoveProxy(FQA.Name);
        }

        public override void RegisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.RegisterModelEvent<SettingEventID>(SettingEventID.FQA, OnFAQAndHelpEvent);

        }

        public override void UnregisterModelEventCenter(IAppEventCenter appEventCenter)
        {
            appEventCenter.UnRegistModelEvent<SettingEventID>(SettingEventID.FQA);
        }

        /// <summary>
        /// The message must be a DataMsg whose first data item is the FAQ type. Any other message
        /// type makes msg as DataMsg null, and the call throws.
        /// </summary>
        private void OnFAQAndHelpEvent(QMsg msg)
        {

            Debug.LogFormat("OnFAQAndHelpEvent eventId:{0}",
                msg.EventID);
            IProxy proxy = QSingleton<ModelProxyManager>.Instance.RetrieveProxy(FQA.Name);

            (proxy as IFQA).GetFAQInfo((int)(msg as DataMsg).GetData[0], (fqas) =>
            {
                // This runs only when FQA calls back, so a failed request sends no RefreshFQA.
                QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(SettingViewID.RefreshFQA).Init(J =>
                {
                    J.SetData(fqas);
                }));
            });
        }        
    }
}
