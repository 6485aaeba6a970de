using System;
using System.Collections.Generic;
using System.Linq;

namespace Valvavel.Core.Persistence
{
    /// <summary>Makes, loads and deletes entities of one type in a context (see <see cref="EntityContextScope.Resolve"/>).</summary>
    public class EntityAccessor<TEntity> where TEntity : class, IEntity
    {
        private readonly IEntityContext _context;

        public EntityAccessor() { }

        public EntityAccessor(IEntityContext context)
        {
            _context = context;
        }

        internal EntityContext Context => EntityContextScope.Resolve(_context);

        /// <summary>A new entity; it is inserted when it is saved or changed in a completed transaction scope.</summary>
        public TEntity New() => EntityStore.New<TEntity>(Context);

        /// <summary>Gives a new entity the key of <paramref name="handle"/> (for keys the entity does not hold itself).</summary>
        public void SetHandle(TEntity entity, IEntityHandle<TEntity> handle)
        {
            EntityData data = EntityData.Of(((IEntityDataHandler)entity).Data);
            if (!data.IsNew)
                throw new InvalidOperationException("The key of a stored " + typeof(TEntity).Name + " can't change.");
            data[data.Mapping.Key.Name] = handle.Id;
        }

        public TEntity Load(IEntityHandle<TEntity> handle)
        {
            EntityContext context = Context;
            EntityQuery query = new EntityQuery();
            query.WherePhrase.Terms.AddCompare(new FieldInfo(typeof(TEntity), context.MappingOf(typeof(TEntity)).Key.Name), SqlQuery.CompareOperator.Equal, handle.Id);
            return LoadEntity(query);
        }

        /// <summary>The first entity the query finds; <see cref="EntityNotFoundException"/> when there is none.</summary>
        public TEntity LoadEntity(IEntityQuery query)
        {
            return EntityStore.Load<TEntity>(Context, query).FirstOrDefault()
                ?? throw new EntityNotFoundException("No " + typeof(TEntity).Name + " matches the query.");
        }

        public IList<TEntity> LoadEntities() => LoadEntities(null);

        public IList<TEntity> LoadEntities(IEntityQuery query) => EntityStore.Load<TEntity>(Context, query);

        /// <summary>Writes the entity now (in the open transaction scope's transaction, if any).</summary>
        public void Save(TEntity entity) => EntityStore.Write(EntityData.Of(((IEntityDataHandler)entity).Data));

        public void Delete(TEntity entity)
        {
            EntityData data = EntityData.Of(((IEntityDataHandler)entity).Data);
            if (!data.IsNew)
                EntityStore.Delete(data.Context, data.Mapping, data.KeyValue, data);
            data.IsDeleted = true;
        }

        public int DeleteById(object id)
        {
            EntityContext context = Context;
            return EntityStore.Delete(context, context.MappingOf(typeof(TEntity)), id, null);
        }
    }

    /// <summary>Runs the named selects of a query entity.</summary>
    public class QueryEntityAccessor<TQueryEntity> where TQueryEntity : class, IQueryEntity
    {
        private readonly IEntityContext _context;

        public QueryEntityAccessor() { }

        public QueryEntityAccessor(IEntityContext context)
        {
            _context = context;
        }

        private EntityContext Context => EntityContextScope.Resolve(_context);

        /// <summary>The first row of the select, or null.</summary>
        public TQueryEntity LoadEntity(ISqlParameterCollection parameters, ISelectInfo select) =>
            LoadEntities(parameters, select).FirstOrDefault();

        /// <summary>The rows of the select named "Default".</summary>
        public IList<TQueryEntity> LoadEntities(ISqlParameterCollection parameters) => LoadEntities(parameters, new SelectInfo("Default"));

        public IList<TQueryEntity> LoadEntities(ISqlParameterCollection parameters, ISelectInfo select) =>
            EntityStore.Select<TQueryEntity>(Context, select.Name, parameters);
    }

    /// <summary>Runs the named commands of an action.</summary>
    public class ActionAccessor<TAction> where TAction : IAction
    {
        private readonly IEntityContext _context;

        public ActionAccessor() { }

        public ActionAccessor(IEntityContext context)
        {
            _context = context;
        }

        /// <summary>Runs the command; returns the number of rows it changed.</summary>
        public int Execute(ICommandInfo command, ISqlParameterCollection parameters)
        {
            EntityContext context = EntityContextScope.Resolve(_context);
            return EntityStore.Execute(context, typeof(TAction), command.Name, parameters);
        }
    }
}
