// The engine's frame loop for the stand-in: runs Start/Update/OnGUI and coroutines each frame, advances Time by a
// fixed step, and hands work finished elsewhere (HTTP replies, async creates) to the main loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    internal static class PlayerLoop
    {
        internal const float FrameStep = 1f / 30f;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
        static readonly List<Action> s_NextFrame = new List<Action>();
        static readonly SemaphoreSlim s_Signal = new SemaphoreSlim(0);
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        static readonly List<Object> s_ToDestroy = new List<Object>();
        static int s_InFlight;

        internal static bool InFrame { get; private set; }

        /// <summary>Marks work started off the main loop; its result must come back through Post.</summary>
        internal static void BeginWork()
        {
            Interlocked.Increment(ref s_InFlight);
        }

        /// <summary>Hands an action from any thread to the main loop; it runs at the start of a later frame.</summary>
        internal static void Post(Action action, bool endsWork = false)
        {
            s_Posted.Enqueue(() =>
            {
                if (endsWork) Interlocked.Decrement(ref s_InFlight);
                action();
            });
            s_Signal.Release();
        }

        /// <summary>Runs an action on the main loop at the start of the next frame.</summary>
        internal static void NextFrame(Action action)
        {
            s_NextFrame.Add(action);
        }

        internal static void Frame()
        {
            InFrame = true;
            // Work that is still out waits for its reply, so a reply always lands on the next
            // frame and a run gives the same output every time.
            while (s_Posted.IsEmpty && Volatile.Read(ref s_InFlight) > 0 && s_Signal.Wait(5000)) { }
            var due = s_NextFrame.ToArray();
            s_NextFrame.Clear();
            foreach (var a in due) Guard(a);
            Input.BeginFrame();
            Action posted;
            while (s_Posted.TryDequeue(out posted)) Guard(posted);

            foreach (var mb in Behaviours())
            {
                if (!mb.m_Started)
                {
                    mb.m_Started = true;
                    Invoke(mb, "Start");
                }
            }
            // One added during this frame's Start waits for its own Start next frame.
            foreach (var mb in Behaviours()) if (mb.m_Started) Invoke(mb, "Update");
            foreach (var mb in Behaviours()) Guard(mb.StepCoroutines);
            DestroyPending();
            GUI.Labels.Clear();
            foreach (var mb in Behaviours()) if (mb.m_Started) Invoke(mb, "OnGUI");
            Input.EndFrame();
            Time.Advance(FrameStep);
            InFrame = false;
        }

        internal static void Quit()
        {
            foreach (var mb in Behaviours()) Invoke(mb, "OnApplicationQuit");
            DestroyPending();
            foreach (var go in Objects.ToList()) go.DestroyNow();
        }

        internal static void DestroyAtFrameEnd(Object obj)
        {
            if (obj != null && !s_ToDestroy.Contains(obj)) s_ToDestroy.Add(obj);
        }

        static void DestroyPending()
        {
            while (s_ToDestroy.Count > 0)
            {
                var obj = s_ToDestroy[0];
                s_ToDestroy.RemoveAt(0);
                Guard(obj.DestroyNow);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.ToList().Where(o => !o.m_Destroyed && o.activeInHierarchy)
                .SelectMany(o => o.Components.ToList()).OfType<MonoBehaviour>()
                .Where(mb => !mb.m_Destroyed && mb.enabled).ToList();
        }

        internal static void Invoke(Component c, string message)
        {
            if (c.m_Destroyed && message != "OnDestroy") return;
            var type = c.GetType();
            var key = type.FullName + ":" + message;
            MethodInfo method;
            if (!s_Methods.TryGetValue(key, out method))
            {
                for (var t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                s_Methods[key] = method;
            }
            if (method != null) Guard(() => method.Invoke(c, null));
        }

        // An exception in a script is logged and the frame goes on, as in the engine.
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Debug.LogException(inner);
            }
        }
    }
}
