/*
 * Runs simple state machines in which an Entity owns State objects whose named transitions point
 * at other states by id. A static list of live entities lets one Unity runner update each current
 * state every frame and lets events reach subscribers. StateMachineBuilder creates an entity and
 * calls Begin, which runs InitState and RegisterEvent, marks the entity live, makes sure the
 * runner exists and enters the first added state. After that, SetState follows transitions, Reset
 * returns to the first state and Destroy stops the entity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QFramework
{
    public interface IEntity
    {
        void Subscribe(string key, Action<IEntity, object[]> handler);
        void Relieve(string key, Action<IEntity, object[]> handler);
        void SetState<T>(T transtion);
        void Destroy();
    }

    /// <summary>
    /// A state of an Entity; its transitions map a transition name to the id of the state it leads to.
    /// </summary>
    public abstract class State
    {
        protected string stateID;
        protected IEntity parent;
        /// <summary>
        /// Maps a transition name to a target state id, and adding the same name again replaces its
        /// target.
        /// </summary>
        Dictionary<string, string> m_Transitions = new Dictionary<string, string>();

        public State()
        {
        }

        public State(IEntity parentEntity)
        {
            parent = parentEntity;
        }

        public string StateID { get { return stateID; } }

        public void AddTransition(string transtion, string targetStateID)
        {
            m_Transitions[transtion] = targetStateID;
        }

        public string GetTarget(string transtion)
        {
            string target;
            return m_Transitions.TryGetValue(transtion, out target) ? target : null;
        }

        public abstract void EnterState();
        public abstract void ExitState();
        public abstract void update();
    }

    /// <summary>
    /// A state machine: Begin enters the first state added, a transition moves only along an edge of
    /// the current state, update runs every frame, and subscribed keys receive StateMachineEvent.
    /// </summary>
    public abstract class Entity : IEntity
    {
        /// <summary>
        /// Inside Entity this enum hides the class QFramework.State, which is why the members below
        /// spell out QFramework.State.
        /// </summary>
        public enum State
        {
            Normal,
        }

        /// <summary>
        /// This list is shared by all entities, and only the entities listed here change state, get
        /// updates and receive dispatched events.
        /// </summary>
        static readonly List<Entity> s_Live = new List<Entity>();

        List<QFramework.State> m_States = new List<QFramework.State>();
        Dictionary<string, List<Action<IEntity, object[]>>> m_Subscribers = new Dictionary<string, List<Action<IEntity, object[]>>>();
        QFramework.State m_Current;
        /// <summary>
        /// Called with the old and new state ids after each change made by SetState or Reset, but
        /// never for the first entry made in Begin.
        /// </summary>
        internal Action<string, string> ValueChange;

        public Entity()
        {
        }

        public Entity(object m_Obj)
        {
        }

        protected virtual void InitState()
        {
        }

        protected virtual void RegisterEvent()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void ProcessMsg(string key, params object[] obj)
        {
        }

        protected void AddState(QFramework.State state)
        {
            m_States.Add(state);
        }

        /// <summary>
        /// InitState has to add the states before the first one is entered. m_Current is set before
        /// EnterState runs, so EnterState may already call SetState.
        /// </summary>
        internal void Begin()
        {
            InitState();
            RegisterEvent();
            s_Live.Add(this);
            StateMachineRunner.Ensure();
            if (m_States.Count > 0)
            {
                m_Current = m_States[0];
                m_Current.EnterState();
            }
        }

        public void SetState(string transtion)
        {
            if (m_Current == null || !s_Live.Contains(this)) return;
            // Example: if the current state Idle has the transition Go leading to Run,
            // SetState("Go") finds the first added state whose StateID is Run.
            var target = m_States.Find(s => s.StateID == m_Current.GetTarget(transtion));
            if (target == null) return;
            var from = m_Current;
            from.ExitState();
            m_Current = target;
            target.EnterState();
            if (ValueChange != null) ValueChange(from.StateID, target.StateID);
        }

        public void SetState<T>(T transtion)
        {
            // An enum value counts by its name, so the value Go follows the transition added as
            // "Go".
            SetState(transtion.ToString());
        }

        public string GetCurrentState()
        {
            return m_Current == null ? null : m_Current.StateID;
        }

        /// <summary>
        /// Goes back to the first state, as on Begin.
        /// </summary>
        public void Reset()
        {
            // If the first state is already current, nothing exits, enters or gets reported.
            // Otherwise the change is reported as it is by SetState.
            if (m_Current == null || m_Current == m_States[0]) return;
            var from = m_Current;
            from.ExitState();
            m_Current = m_States[0];
            m_Current.EnterState();
            if (ValueChange != null) ValueChange(from.StateID, m_Current.StateID);
        }

        public void Subscribe(string key, Action<IEntity, object[]> handler)
        {
            // A handler subscribed twice is stored twice and so runs twice per dispatch, and
            // Relieve removes one copy at a time.
            if (!m_Subscribers.ContainsKey(key))
            {
                m_Subscribers[key] = new List<Action<IEntity, object[]>>();
            }
            m_Subscribers[key].Add(handler);
        }

        public void Relieve(string key, Action<IEntity, object[]> handler)
        {
            if (m_Subscribers.ContainsKey(key))
            {
                m_Subscribers[key].Remove(handler);
            }
        }

        /// <summary>
        /// Leaves the current state and stops the machine: no more updates or events.
        /// </summary>
        public void Destroy()
        {
            // A second call, or a call on an entity that was never begun, returns here.
            // ValueChange is not called for this exit.
            if (!s_Live.Remove(this)) return;
            if (m_Current != null) m_Current.ExitState();
            m_Current = null;
            m_Subscribers.Clear();
            OnDestroy();
        }

        internal static void Dispatch(string key, object[] args)
        {
            // Loops over copies of the live list and of the handler lists, so handlers may begin,
            // destroy, subscribe or relieve during a dispatch. The Contains check skips an entity
            // destroyed earlier in the same dispatch.
            foreach (var entity in s_Live.ToArray())
            {
                List<Action<IEntity, object[]>> handlers;
                if (!s_Live.Contains(entity) || !entity.m_Subscribers.TryGetValue(key, out handlers)) continue;
                foreach (var handler in handlers.ToArray())
                {
                    handler(entity, args);
                }
            }
        }

        internal static void UpdateAll()
        {
            foreach (var entity in s_Live.ToArray())
            {
                if (s_Live.Contains(entity) && entity.m_Current != null) entity.m_Current.update();
            }
        }
    }

    public class StateMachineBuilder<T> where T : Entity
    {
        object m_Owner;
        Action<string, string> m_OnValueChange;

        public StateMachineBuilder(object owner)
        {
            m_Owner = owner;
        }

        public StateMachineBuilder<T> OnValueChange(Action<string, string> onValueChange)
        {
            m_OnValueChange = onValueChange;
            return this;
        }

        /// <summary>
        /// Creates the machine with obj (else the builder's owner), then enters its first state.
        /// </summary>
        public IEntity Begin(object obj, string entityState)
        {
            // T needs a public constructor that takes one argument, otherwise Activator throws
            // MissingMethodException.
            var entity = (T)Activator.CreateInstance(typeof(T), obj ?? m_Owner);
            // Set before Begin so that transitions made while the first state is being entered are
            // reported too.
            entity.ValueChange = m_OnValueChange;
            entity.Begin();
            return entity;
        }
    }

    public static class StateMachineExtension
    {
        public static StateMachineBuilder<T> StateMachine<T>(this object self) where T : Entity
        {
            return new StateMachineBuilder<T>(self);
        }

        /// <summary>
        /// Sends key (as text) with args to every live machine that subscribed it.
        /// </summary>
        public static void StateMachineEvent<T>(this object self, T key, params object[] args)
        {
            Entity.Dispatch(key.ToString(), args);
        }

        /// <summary>
        /// Routes each key to the machine's own ProcessMsg.
        /// </summary>
        public static void Subscribes<T>(this T self, params string[] keys) where T : Entity
        {
            foreach (var key in keys)
            {
                // Each key is captured per loop pass. The handler ignores its entity argument and
                // passes the args array to ProcessMsg as its params array.
                self.Subscribe(key, (entity, args) => self.ProcessMsg(key, args));
            }
        }
    }

    /// <summary>
    /// Runs the current state's update of every live machine once a frame.
    /// </summary>
    public class StateMachineRunner : MonoBehaviour
    {
        static StateMachineRunner s_Runner;

        internal static void Ensure()
        {
            // Unity's null check is also true for a destroyed runner, so a new one is made on the
            // next Begin, and DontDestroyOnLoad keeps it across scene loads.
            if (s_Runner == null)
            {
                s_Runner = new GameObject("[StateMachine]").AddComponent<StateMachineRunner>();
                DontDestroyOnLoad(s_Runner.gameObject);
            }
        }

        void Update()
        {
            Entity.UpdateAll();
        }
    }
}
