// Stand-in for the QFramework library's action chain (Sequence/Repeat with Delay, Event, Until) and Timer,
// run on the frame loop by a hidden behaviour.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QFramework
{
    public interface IActionChain
    {
        IDisposeWhen Begin();
    }

    public interface IDisposeWhen
    {
        IDisposeEventRegister DisposeWhen(Func<bool> condition);
    }

    public interface IDisposeEventRegister
    {
        void OnDisposed(Action onDisposed);
    }

    public static class IActionChainExtention
    {
        public static IActionChain Sequence<T>(this T selfBehaviour) where T : MonoBehaviour
        {
            return new ActionChain(selfBehaviour, 1);
        }

        public static IActionChain Repeat<T>(this T selfBehaviour, int count = -1) where T : MonoBehaviour
        {
            return new ActionChain(selfBehaviour, count);
        }

        // Counts frame time from the frame the step is reached.
        public static IActionChain Delay(this IActionChain chain, float seconds)
        {
            return Then(chain, () =>
            {
                double elapsed = 0;
                return () => (elapsed += Time.deltaTime) >= seconds;
            });
        }

        public static IActionChain Event(this IActionChain chain, params Action[] actions)
        {
            return Then(chain, () => () =>
            {
                foreach (var action in actions) action();
                return true;
            });
        }

        public static IActionChain Until(this IActionChain chain, Func<bool> condition)
        {
            return Then(chain, () => condition);
        }

        public static IDisposeEventRegister DisposeWhenFinished(this IDisposeWhen selfChain)
        {
            return (IDisposeEventRegister)selfChain;
        }

        static IActionChain Then(IActionChain chain, Func<Func<bool>> step)
        {
            ((ActionChain)chain).Steps.Add(step);
            return chain;
        }
    }

    /// <summary>
    /// Each frame: stops when its behaviour is gone or DisposeWhen holds, else runs steps in order
    /// until one is still busy. A pass that ends waits for the next frame to start again; the
    /// chain stops after its last pass.
    /// </summary>
    class ActionChain : IActionChain, IDisposeWhen, IDisposeEventRegister
    {
        internal readonly List<Func<Func<bool>>> Steps = new List<Func<Func<bool>>>();
        readonly MonoBehaviour m_Owner;
        int m_Count;
        int m_Index;
        Func<bool> m_Current;
        Func<bool> m_DisposeWhen;
        Action m_OnDisposed;

        internal ActionChain(MonoBehaviour owner, int count)
        {
            m_Owner = owner;
            m_Count = count;
        }

        public IDisposeWhen Begin()
        {
            ActionChainRunner.Add(this);
            return this;
        }

        public IDisposeEventRegister DisposeWhen(Func<bool> condition)
        {
            m_DisposeWhen = condition;
            return this;
        }

        public void OnDisposed(Action onDisposed)
        {
            m_OnDisposed += onDisposed;
        }

        internal bool Update()
        {
            if (m_Owner == null || m_DisposeWhen != null && m_DisposeWhen()) return Stop();
            for (; m_Index < Steps.Count; m_Index++)
            {
                if (m_Current == null) m_Current = Steps[m_Index]();
                if (!m_Current()) return true;
                m_Current = null;
            }
            m_Index = 0;
            if (m_Count > 0) m_Count--;
            return m_Count != 0 || Stop();
        }

        bool Stop()
        {
            m_OnDisposed.InvokeGracefully();
            return false;
        }
    }

    class ActionChainRunner : MonoBehaviour
    {
        static ActionChainRunner s_Runner;
        readonly List<ActionChain> m_Chains = new List<ActionChain>();

        internal static void Add(ActionChain chain)
        {
            if (s_Runner == null) s_Runner = new GameObject("[ActionChain]").AddComponent<ActionChainRunner>();
            s_Runner.m_Chains.Add(chain);
        }

        void Update()
        {
            foreach (var chain in m_Chains.ToArray())
            {
                try
                {
                    if (chain.Update()) continue;
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
                m_Chains.Remove(chain);
            }
        }
    }

    public class Timer : QMonoSingleton<Timer>
    {
        // The callback gets the number of times it has run, which is 1.
        public void Post2Scale(Action<int> callback, float seconds)
        {
            this.Sequence().Delay(seconds).Event(() => callback(1)).Begin();
        }
    }
}
