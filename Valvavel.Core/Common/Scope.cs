using System;
using System.Collections.Generic;

namespace Valvavel.Core.Common
{
    /// <summary>
    /// Marks <typeparamref name="T"/> as the innermost open scope of its kind on this thread until disposed.
    /// </summary>
    public sealed class Scope<T> : IDisposable where T : class
    {
        [ThreadStatic]
        private static Stack<Scope<T>> _open;

        private bool _disposed;

        /// <param name="owner">The object that opens the scope.</param>
        /// <param name="isolated">True when the scope hides the outer ones of its kind (<see cref="Current"/> skips them).</param>
        public Scope(T owner, bool isolated)
        {
            Owner = owner;
            Isolated = isolated;
            (_open ?? (_open = new Stack<Scope<T>>())).Push(this);
        }

        public T Owner { get; }

        public bool Isolated { get; }

        /// <summary>The owner of the innermost open scope on this thread, or null.</summary>
        public static T Current => _open != null && _open.Count > 0 ? _open.Peek().Owner : null;

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            // Scopes close in the reverse order of opening; one left open inside is closed with this one.
            while (_open != null && _open.Count > 0 && _open.Pop() != this)
            {
            }
        }
    }
}
