// Stand-in for the QFramework library's messages: pooled QMsg, the managers that dispatch them and the centre
// that routes a message to the manager of its id range.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QFramework
{
    public delegate void OnEvent(int eventId, params object[] param);

    public class QMsg : IPoolable
    {
        public int EventID { get; private set; }

        public bool Processed { get; set; }

        public bool ReuseAble { get; private set; }

        public bool IsRecycled { get; set; }

        public void OnRecycled()
        {
        }

        public virtual void Recycle2Cache()
        {
            SafeObjectPool<QMsg>.Instance.Recycle(this);
        }

        public static QMsg Allocate<T>(T eventId) where T : IConvertible
        {
            return Setup(SafeObjectPool<QMsg>.Instance.Allocate(), eventId);
        }

        public static TMsg Allocate<TMsg>(IConvertible eventId) where TMsg : QMsg, new()
        {
            return Setup(SafeObjectPool<TMsg>.Instance.Allocate(), eventId);
        }

        static TMsg Setup<TMsg>(TMsg msg, IConvertible eventId) where TMsg : QMsg
        {
            msg.EventID = eventId.ToInt32(null);
            msg.ReuseAble = true;
            return msg;
        }
    }

    public class QMsgCenter : QSingleton<QMsgCenter>
    {
        readonly Dictionary<int, List<QMgrBehaviour>> m_Mgrs = new Dictionary<int, List<QMgrBehaviour>>();

        QMsgCenter()
        {
        }

        public void AddMsgMgr(int mgrId, QMgrBehaviour mgr)
        {
            List<QMgrBehaviour> mgrs;
            if (!m_Mgrs.TryGetValue(mgrId, out mgrs)) m_Mgrs[mgrId] = mgrs = new List<QMgrBehaviour>();
            if (!mgrs.Contains(mgr)) mgrs.Add(mgr);
        }

        public void SendMsg(QMsg msg)
        {
            List<QMgrBehaviour> mgrs;
            m_Mgrs.TryGetValue(msg.EventID / 3000 * 3000, out mgrs);
            var live = mgrs == null ? new List<QMgrBehaviour>() : mgrs.FindAll(m => m != null);
            if (live.Count == 0) Debug.LogWarningFormat("QMsgCenter: no manager for msg {0}", msg.EventID);
            foreach (var mgr in live) mgr.Dispatch(msg);
        }
    }

    public abstract class QMonoBehaviour : MonoBehaviour
    {
        internal abstract QMgrBehaviour Manager { get; }

        protected virtual void ProcessMsg(int eventId, QMsg msg)
        {
        }

        protected void RegisterEvents<T>(params T[] eventIds) where T : IConvertible
        {
            foreach (var eventId in eventIds) Manager.RegisterEvent(eventId, Process);
        }

        protected void UnRegisterEvent<T>(T eventId) where T : IConvertible
        {
            Manager.UnRegistEvent(eventId, Process);
        }

        void Process(int eventId, params object[] param)
        {
            ProcessMsg(eventId, param[0] as QMsg);
        }

        protected virtual void OnBeforeDestroy()
        {
        }

        void OnDestroy()
        {
            OnBeforeDestroy();
        }
    }

    /// <summary>
    /// Handles the ids [mMgrId, mMgrId + 3000); messages from QMsgCenter reach it once it is added there.
    /// </summary>
    public abstract class QMgrBehaviour : QMonoBehaviour
    {
        protected int mMgrId;
        readonly Dictionary<int, List<OnEvent>> m_Handlers = new Dictionary<int, List<OnEvent>>();

        internal override QMgrBehaviour Manager { get { return this; } }

        protected abstract void SetupMgrId();

        void Awake()
        {
            SetupMgrId();
        }

        // A handler registered twice for an id is still called once.
        public void RegisterEvent<T>(T eventId, OnEvent handler) where T : IConvertible
        {
            List<OnEvent> handlers;
            var id = eventId.ToInt32(null);
            if (!m_Handlers.TryGetValue(id, out handlers)) m_Handlers[id] = handlers = new List<OnEvent>();
            if (!handlers.Contains(handler)) handlers.Add(handler);
        }

        public void UnRegistEvent<T>(T eventId, OnEvent handler) where T : IConvertible
        {
            List<OnEvent> handlers;
            if (m_Handlers.TryGetValue(eventId.ToInt32(null), out handlers)) handlers.Remove(handler);
        }

        public void UnRegisterEvents(List<ushort> eventIds, OnEvent handler)
        {
            foreach (var eventId in eventIds) UnRegistEvent(eventId, handler);
        }

        public void SendMsg(QMsg msg)
        {
            if (msg.EventID >= mMgrId && msg.EventID < mMgrId + 3000) Dispatch(msg);
            else QMsgCenter.Instance.SendMsg(msg);
        }

        internal void Dispatch(QMsg msg)
        {
            List<OnEvent> handlers;
            if (!m_Handlers.TryGetValue(msg.EventID, out handlers)) return;
            foreach (var handler in handlers.ToArray()) handler(msg.EventID, msg);
        }
    }
}
