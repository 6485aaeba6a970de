using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence.Runtime;

namespace Valvavel.Core.Persistence
{
    /// <summary>Stores entities of one type in one context.</summary>
    public interface IEntityManager<TEntity> where TEntity : class, IEntity
    {
        IEntityContext Context { get; }

        TEntity New();

        void Save(TEntity entity);

        void Delete(TEntity entity);
    }

    /// <summary>A manager that knows the database of its entities.</summary>
    public interface IDatabaseManager
    {
        IDatabaseProvider DatabaseProvider { get; }
    }

    internal sealed class EntityManager<TEntity> : IEntityManager<TEntity>, IDatabaseManager where TEntity : class, IEntity
    {
        private readonly EntityAccessor<TEntity> _accessor;

        public EntityManager(IEntityContext context)
        {
            Context = context;
            _accessor = new EntityAccessor<TEntity>(context);
        }

        public IEntityContext Context { get; }

        public IDatabaseProvider DatabaseProvider => ((EntityContext)Context).ProviderOf(((EntityContext)Context).MappingOf(typeof(TEntity)));

        public TEntity New() => _accessor.New();

        public void Save(TEntity entity) => _accessor.Save(entity);

        public void Delete(TEntity entity) => _accessor.Delete(entity);
    }
}

namespace Valvavel.Core.Persistence.Runtime
{
    public interface IEntityManagerFactory
    {
        IEntityManager<TEntity> GetManager<TEntity>(IEntityContext context) where TEntity : class, IEntity;
    }

    internal sealed class EntityManagerFactory : IEntityManagerFactory
    {
        private readonly Dictionary<Tuple<IEntityContext, Type>, object> _managers = new Dictionary<Tuple<IEntityContext, Type>, object>();

        public IEntityManager<TEntity> GetManager<TEntity>(IEntityContext context) where TEntity : class, IEntity
        {
            context = context ?? EntityContextScope.CurrentContext ?? throw new ArgumentNullException(nameof(context));
            Tuple<IEntityContext, Type> key = Tuple.Create(context, typeof(TEntity));
            lock (_managers)
            {
                if (!_managers.TryGetValue(key, out object manager))
                    _managers[key] = manager = new EntityManager<TEntity>(context);
                return (IEntityManager<TEntity>)manager;
            }
        }
    }
}
