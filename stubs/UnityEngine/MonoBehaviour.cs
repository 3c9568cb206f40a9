// Stand-in for UnityEngine.MonoBehaviour and coroutines: Start before the first Update, coroutines step once a frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;
        internal readonly List<Coroutine> Coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(routine);
            // Started during a frame, it goes on in the next frame, as yield return null does.
            co.Fresh = PlayerLoop.InFrame;
            if (co.Step()) Coroutines.Add(co);
            return co;
        }

        // Only coroutines started by method name stop this way, and StartCoroutine takes an
        // IEnumerator here, as the project calls it.
        public void StopCoroutine(string methodName)
        {
        }

        public void StopCoroutine(Coroutine routine)
        {
            Coroutines.Remove(routine);
        }

        internal void StepCoroutines()
        {
            foreach (var co in Coroutines.ToArray())
            {
                if (co.Fresh) co.Fresh = false;
                else if (!co.Step()) Coroutines.Remove(co);
            }
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class Coroutine
    {
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool Fresh;

        internal Coroutine(IEnumerator routine)
        {
            m_Stack.Push(routine);
        }

        internal bool Done { get { return m_Stack.Count == 0; } }

        // Runs the routine up to its next yield; a yielded routine or wait instruction runs
        // nested until it finishes. Returns false once the routine has ended.
        internal bool Step()
        {
            while (m_Stack.Count > 0)
            {
                var top = m_Stack.Peek();
                if (!top.MoveNext())
                {
                    m_Stack.Pop();
                    continue;
                }
                if (top is CustomYieldInstruction) return true;
                var current = top.Current;
                if (current is IEnumerator)
                {
                    m_Stack.Push((IEnumerator)current);
                    continue;
                }
                if (current is Coroutine)
                {
                    m_Stack.Push(WaitFor((Coroutine)current));
                }
                return true;
            }
            return false;
        }

        static IEnumerator WaitFor(Coroutine other)
        {
            while (!other.Done) yield return null;
        }
    }
}
