using System;
using System.Collections.Generic;

namespace Valvavel.Core.Persistence
{
    /// <summary>
    /// A unit of work on this thread. Entities changed while it is open are written when it completes; the outermost
    /// scope commits the database transactions of all its writes when it is disposed after <see cref="Complete"/>, and
    /// rolls them back (and the written entities' state with them) when it or any inner scope was not completed.
    /// </summary>
    public class EntityTransactionScope : IDisposable
    {
        [ThreadStatic]
        private static EntityTransactionScope _current;

        private readonly EntityTransactionScope _parent;
        private readonly List<EntityData> _pending = new List<EntityData>();
        private readonly List<DatabaseProvider> _providers = new List<DatabaseProvider>();
        private readonly List<Action> _undo = new List<Action>();
        private bool _completed;
        private bool _failed;
        private bool _disposed;

        public EntityTransactionScope()
        {
            _parent = _current;
            _current = this;
        }

        /// <summary>The innermost open scope of this thread, or null.</summary>
        public static EntityTransactionScope Current => _current;

        private EntityTransactionScope Root => _parent == null ? this : _parent.Root;

        /// <summary>Writes the entities changed in this scope; the outermost scope commits when disposed.</summary>
        public void Complete()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);
            foreach (EntityData data in _pending.ToArray())
                EntityStore.Write(data);
            _pending.Clear();
            _completed = true;
        }

        internal void Enlist(EntityData data)
        {
            if (!_pending.Contains(data))
                _pending.Add(data);
        }

        /// <summary>Has the open scope (if any) run the coming write on <paramref name="provider"/> in its transaction.</summary>
        internal static void Join(DatabaseProvider provider, EntityData data = null)
        {
            if (_current == null)
                return;
            EntityTransactionScope root = _current.Root;
            if (!root._providers.Contains(provider))
            {
                provider.BeginTransaction();
                root._providers.Add(provider);
            }
            if (data != null)
                root._undo.Add(data.Snapshot());
        }

        internal static void Suspend(Action action)
        {
            EntityTransactionScope current = _current;
            _current = null;
            try
            {
                action();
            }
            finally
            {
                _current = current;
            }
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            if (!_completed)
                Root._failed = true;
            _current = _parent;
            if (_parent != null)
                return;
            bool commit = _completed && !_failed;
            foreach (DatabaseProvider provider in _providers)
                provider.EndTransaction(commit);
            if (!commit)
            {
                for (int i = _undo.Count - 1; i >= 0; i--)
                    _undo[i]();
            }
        }
    }

    /// <summary>A unit of work like <see cref="EntityTransactionScope"/>, opened by the volatile business scopes.</summary>
    public class EntityVolatileScope : EntityTransactionScope
    {
    }

    /// <summary>Runs work outside the current unit of work of this thread.</summary>
    public static class SidelineTransactionScope
    {
        public static void ExecuteInSideline(Action action)
        {
            EntityTransactionScope.Suspend(action);
        }
    }
}
