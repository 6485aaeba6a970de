using System;
using System.Collections.Generic;

namespace Valvavel.Core.Persistence
{
    /// <summary>Makes a context the current one of this thread (for accessors made without a context) until disposed.</summary>
    public sealed class EntityContextScope : IDisposable
    {
        [ThreadStatic]
        private static Stack<EntityContextScope> _open;

        private bool _disposed;

        public EntityContextScope(IEntityContext context)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));
            (_open ?? (_open = new Stack<EntityContextScope>())).Push(this);
        }

        public IEntityContext Context { get; }

        /// <summary>The context of the innermost open scope on this thread, or null.</summary>
        public static IEntityContext CurrentContext => _open != null && _open.Count > 0 ? _open.Peek().Context : null;

        /// <summary>
        /// The context an accessor works in: the given one, else the current scope's, else the default context of the
        /// context manager.
        /// </summary>
        internal static EntityContext Resolve(IEntityContext context)
        {
            return (EntityContext)(context ?? CurrentContext
                ?? Runtime.PersistenceKernel.Instance.GetService<Runtime.IContextManager>().Default
                ?? throw new InvalidOperationException("No entity context: pass one or open an EntityContextScope."));
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            while (_open.Count > 0 && _open.Pop() != this)
            {
            }
        }
    }
}
