// Stand-in for UniRx's AddTo: the disposable is disposed when its GameObject is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public static class DisposableExtensions
    {
        public static T AddTo<T>(this T disposable, GameObject gameObject) where T : IDisposable
        {
            var trigger = gameObject.GetComponent<ObservableDestroyTrigger>();
            if (trigger == null) trigger = gameObject.AddComponent<ObservableDestroyTrigger>();
            trigger.Disposables.Add(disposable);
            return disposable;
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
