// Stand-in for UniRx's AddTo and Disposable.Create: the disposable is disposed when its GameObject is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public static class DisposableExtensions
    {
        public static T AddTo<T>(this T disposable, GameObject gameObject) where T : IDisposable
        {
            // Unlike UniRx, which disposes the disposable at once and returns when gameObject is
            // null, this stub has no null check and dereferences it.
            var trigger = gameObject.GetComponent<ObservableDestroyTrigger>();
            if (trigger == null) trigger = gameObject.AddComponent<ObservableDestroyTrigger>();
            trigger.Disposables.Add(disposable);
            return disposable;
        }
    }

    public static class Disposable
    {
        // A disposable that runs the action on its first Dispose.
        public static IDisposable Create(Action disposeAction)
        {
            return new ActionDisposable { Action = disposeAction };
        }

        class ActionDisposable : IDisposable
        {
            internal Action Action;

            public void Dispose()
            {
                var action = Action;
                Action = null;
                action?.Invoke();
            }
        }
    }

    internal class ObservableDestroyTrigger : MonoBehaviour
    {
        internal readonly List<IDisposable> Disposables = new List<IDisposable>();

        void OnDestroy()
        {
            foreach (var d in Disposables) d.Dispose();
        }
    }
}
