using System;
using System.Collections.Generic;
using UnityEngine;

namespace Velletra.EngineConnector
{
    public static partial class HelperFunctions
    {
        /// <summary>Disposes the object when the behaviour's GameObject is destroyed.</summary>
        public static void DisposeOnDestroy(this IDisposable disposable, MonoBehaviour owner)
        {
            var list = owner.GetComponent<DisposeOnDestroyList>() ?? owner.gameObject.AddComponent<DisposeOnDestroyList>();
            list.Disposables.Add(disposable);
        }
    }

    /// <summary>What is disposed, newest first, when its GameObject is destroyed.</summary>
    public class DisposeOnDestroyList : MonoBehaviour
    {
        internal readonly List<IDisposable> Disposables = new List<IDisposable>();

        private void OnDestroy()
        {
            for (int i = Disposables.Count - 1; i >= 0; i--)
                Disposables[i].Dispose();
            Disposables.Clear();
        }
    }
}
