/*
 * Pooled behaviour bound to one FairyGUI GComponent. Allocate takes an instance from
 * SafeObjectPool, attaches the component, makes its closed callbacks recycle it into the pool, and
 * ties Dispose to destruction of the component's GameObject. Init then runs InitUI, OnShow and
 * RegisterUIEvent, so subclasses put their setup in those hooks. Events go through the framework
 * manager: RegisterEvents records each id, Process forwards messages to ProcessMsg, and OnRecycled
 * unregisters the recorded ids. Dispose disposes the component, runs OnDispose, then invokes the
 * closed callbacks, which for an allocated instance recycle it.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UniRx;

namespace QFramework
{
    /// <summary>
    /// 框架中维护的组件
    /// </summary>
    public class FGUIBehaviour:  IFUIBehaviour, IPoolable, IDisposable
    {
        private bool isRecycled = false;
        GComponent component;
        public GComponent m_Component
        {
            get { return component; }
            set { component = value; }
        }
        public FGUIBehaviour()
        {
            SetupMgr();
        }
        private void SetupMgr()
        {
            mCurMgr = FGUIManager.Instance;
        }
         QMgrBehaviour mCurMgr;

        public void OnRecycled()
        {
            //回收函数和Init相对应
            m_Component = null;
            mOnPanelClosed = null;
            // Unregisters every id that RegisterEvents stored, so a reused instance does not keep
            // receiving the previous owner's messages.
            mCurMgr.UnRegisterEvents(mEventIds, Process);
            mEventIds.Clear();
            // When IsRecycled is false, the manager reference is dropped and ReleaseData runs;
            // otherwise only a log line is written.
            if (!isRecycled)
            {
                mCurMgr = null;
                ReleaseData();
                Log.I("释放");
            }
            else
            {
                Log.I("回收");
            }
            
            
        }

        public void SetMaxCount<T>(int maxCount) where T : FGUIBehaviour, new()
        {
            SafeObjectPool<T>.Instance.MaxCacheCount = maxCount;
        }

        public static T Allocate<T>(GComponent com,int maxCount=4) where T:FGUIBehaviour, new()
        {
            T behaviour = SafeObjectPool<T>.Instance.Allocate();
            behaviour.m_Component = com;

            behaviour.OnClosed(() => 
            {
                SafeObjectPool<T>.Instance.Recycle(behaviour);

            });
            // Runs on every allocation, so the pool cap for T is whatever the latest caller
            // passed; the default is 4.
            SafeObjectPool<T>.Instance.MaxCacheCount = maxCount;

            // UniRx disposes the behaviour when the component's GameObject is destroyed, unless by
            // then the pool has handed the behaviour on to another component.
            Disposable.Create(() => { if (behaviour.m_Component == com) behaviour.Dispose(); }).AddTo(com.displayObject.gameObject);
            return behaviour;
        }
        #region 对象池相关
        public bool IsRecycled { get => isRecycled; set => isRecycled=value; }
        #endregion
        #region 初始化清理相关
        public void Init(IUIData uiData)
        {
            // InitUI and OnShow run before RegisterUIEvent, so the event hook can rely on UI
            // prepared by InitUI.
            InnerInit(uiData);
            RegisterUIEvent();
        }
        
        private void InnerInit(IUIData uiData=null)
        {
            InitUI(uiData);
            OnShow();
        }
        /// <summary>
        /// 在这里初始化UI相关
        /// </summary>
        protected virtual void InitUI(IUIData uiData)
        {

        }
        public void Hide()
        {
            m_Component.displayObject.gameObject.SetActive(false);
            m_Component.enabled = false;
            OnHide();
        }
        protected virtual void OnHide()
        {
          
        }
        protected virtual void OnShow()
        {
        }
        public void Show()
        {
            // Enables the component before reactivating its GameObject, the reverse of Hide's
            // order, and then runs OnShow again.
            m_Component.enabled = true;
            m_Component.displayObject.gameObject.SetActive(true);
            OnShow();
        }
        protected virtual void RegisterUIEvent()
        {
        }
            
        
        protected virtual void ReleaseData()
        {
        }

        #endregion
        #region 事件注册注销相关
        

        protected void RegisterEvents<T>(params T[] eventIDs) where T : IConvertible
        {
            foreach (var eventID in eventIDs)
            {
                // ToUInt16 throws OverflowException for ids outside 0 to 65535; the stored ushort
                // list is what OnRecycled later unregisters.
                mEventIds.Add(eventID.ToUInt16(null));
                mCurMgr.RegisterEvent(eventID, Process);
            }
        }
        protected virtual void ProcessMsg(int eventId, QMsg msg)
        {

        }

        void Process(int eventId, params object[] param)
        {
            var msg = param[0] as QMsg;
            //由实现的函数自行决定过滤哪些消息
            ProcessMsg(eventId, msg);
            //是否处理标志
            msg.Processed = true;
            // A reusable message goes back to the cache right after ProcessMsg, so overrides must
            // not keep a reference to it.
            if (msg.ReuseAble)
            {
                //将Msg消息对象回收
                msg.Recycle2Cache();
            }
        }

        protected void SendMsg(QMsg qMsg)
        {
            mCurMgr.SendMsg(qMsg);
        }

        /// <summary>
        /// 删除所有引用
        /// </summary>
        public virtual void Dispose()
        {
            if (m_Component != null)
            {
                m_Component.Dispose();
                // Cleared before the closed callbacks run, so the destroy hook set up in Allocate
                // later sees a different component and does not dispose a second time.
                m_Component = null;
            }
            OnDispose();
            mOnPanelClosed?.InvokeGracefully();
        }

        protected virtual void OnDispose()
        {
        }

        Action mOnPanelClosed;

        public void OnClosed(Action onPanelClosed)
        {
            mOnPanelClosed += onPanelClosed;
        }

        List<ushort> mPrivateEventIds;

        List<ushort> mEventIds
        {
            get
            {
                if (mPrivateEventIds == null)
                {
                    mPrivateEventIds = new List<ushort>();
                }

                return mPrivateEventIds;
            }
        }

        #endregion
    }
}
