/*
 * Routes framework messages to handlers that model modules register by message id. The instance is
 * created lazily through QMonoSingletonProperty. On singleton init it adds itself to QMsgCenter
 * under AppEventCenterMgr, so incoming messages reach ProcessMsg, which looks up the handler in
 * mModelEventMap. ModelProxyManager passes each model module to RegisterModelEventCenter, which
 * calls back into the module so it can register its ids.
 */
using TalriRel.Protocol;
using TalriRel.Scene;
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalriRel.Event
{
    //App事件处理中心
    public class AppEventCenter : QMgrBehaviour, ISingleton, IAppEventCenter
    {
        private static AppEventCenter mInstance = null;
        public static AppEventCenter Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = QMonoSingletonProperty<AppEventCenter>.Instance;
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Maps integer message ids to a single handler each. A second registration for the same id
        /// is ignored, so the first handler stays.
        /// </summary>
        Dictionary<int, OnProcessMsg> mModelEventMap = new Dictionary<int, OnProcessMsg>();

        public void OnSingletonInit()
        {
            QMsgCenter.Instance.AddMsgMgr(QMgrID.AppEventCenterMgr, this);
        }

        protected override void SetupMgrId()
        {
            mMgrId = QMgrID.AppEventCenterMgr;
        }

        protected override void ProcessMsg(int eventId, QMsg msg)
        {
            // Ids with no registered handler are dropped silently.
            if (!mModelEventMap.ContainsKey(eventId))
            {
                return;
            }

            mModelEventMap[eventId](msg);
        }

        #region Model模块向AppEventCenter注册/注销其感兴趣的消息

        //注册Model模块,Model模块状态改变后，App事件中心需要对该Model模块原事件做处理
        public void RegisterModelEventCenter(IModelEventCenter eventCenter)
        {
            // Double dispatch: the module receives this center and decides which ids to register.
            // ModelProxy's default override does nothing.
            eventCenter.RegisterModelEventCenter(this);
        }

        //注销Model模块
        public void UnregisterModelEventCenter(IModelEventCenter eventCenter)
        {
            eventCenter.UnregisterModelEventCenter(this);
        }


        public void RegisterModelEvent<T>(T msgId, OnProcessMsg process) where T : IConvertible
        {
            // The id is converted with ToInt32, so an enum value 5 and the int 5 share one slot.
            // RegisterEvents runs only on the first registration of an id.
            if (mModelEventMap.ContainsKey(msgId.ToInt32(null)))
            {
                return;
            }

            mModelEventMap.Add(msgId.ToInt32(null), process);
            RegisterEvents(msgId);
        }

        public void UnRegistModelEvent<T>(T msgId) where T : IConvertible
        {
            if (!mModelEventMap.ContainsKey(msgId.ToInt32(null)))
            {
                return;
            }
            mModelEventMap.Remove(msgId.ToInt32(null));
            UnRegisterEvent(msgId);
        }

        #endregion

    }

}
