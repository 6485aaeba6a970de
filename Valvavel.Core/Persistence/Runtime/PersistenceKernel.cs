using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence.Components;

namespace Valvavel.Core.Persistence.Runtime
{
    /// <summary>The services of the persistence layer: contexts, entity managers and locks.</summary>
    public sealed class PersistenceKernel
    {
        private static readonly PersistenceKernel _instance = new PersistenceKernel();
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        private PersistenceKernel()
        {
            _services[typeof(IContextManager)] = new ContextManager();
            _services[typeof(IEntityManagerFactory)] = new EntityManagerFactory();
            _services[typeof(ILockManager)] = new InProcLockManager();
        }

        public static PersistenceKernel Instance => _instance;

        /// <summary>The service of type <typeparamref name="T"/>, or null.</summary>
        public T GetService<T>() where T : class
        {
            lock (_services)
                return _services.TryGetValue(typeof(T), out object service) ? (T)service : null;
        }
    }
}
