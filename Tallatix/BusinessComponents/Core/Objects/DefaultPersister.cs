/*
 * Binds one TEntity to an EntityAccessor for it. The constructors create a new entity (optionally
 * inside a given context), wrap an existing entity, or load one by id. BusinessObjectManagerBase
 * checks EntityExists after an id load before handing the persister to a business object.
 * ShallowSave stamps audit fields when the entity derives from ChangeInfoEntity and then saves it;
 * ShallowDelete deletes it in its own transaction.
 */
using System;

using Valvavel.Core.Persistence.Components;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class DefaultPersister<TEntity> : Persister where TEntity : class, IEntity
    {
        public DefaultPersister()
        {
            _accessor = new EntityAccessor<TEntity>();
            this.Entity = _accessor.New();
        }

        public DefaultPersister(IEntityContext context)
        {
            // The accessor and the new entity are created while the given context is current.
            using (new EntityContextScope(context))
            {
                _accessor = new EntityAccessor<TEntity>();
                this.Entity = _accessor.New();
            }
        }

        /// <summary>
        /// Wraps an existing entity without loading it; a null entity fails at entity.Context.
        /// </summary>
        public DefaultPersister(TEntity entity)
        {
            using (new EntityContextScope(entity.Context))
            {
                this.Entity = entity;
                _accessor = new EntityAccessor<TEntity>();
            }
        }

        public DefaultPersister(IEntityContext context, object id)
        {
            try
            {
                using (new EntityContextScope(context))
                {
                    _accessor = new EntityAccessor<TEntity>();
                    IEntityHandle<TEntity> idHandle = EntityHandleHelper.CreateHandle<TEntity>(id);
                    this.Entity = _accessor.Load(idHandle);
                }
            }
            catch (EntityNotFoundException)
            {
                // When no entity is found, Entity stays unset and EntityExists becomes false; this
                // is the only path that clears the flag.
                _entityExists = false;
            }
            catch (Exception ex)
            {
                // Any other failure is rethrown wrapped, with the cause kept as the inner
                // exception.
                throw new Exception("A unhandled exception occured in the DefaultPersister.", ex);
            }
        }

        public override void ShallowSave()
        {
            // Entities that do not derive from ChangeInfoEntity skip stamping but are still saved.
            ChangeInfoEntity entity = this.Entity as ChangeInfoEntity;

            if (entity != null)
            {
                string user = SessionInstance.Instance.User == null ? "" : SessionInstance.Instance.User.Name;
                if (this.OwningObject.IsNew)
                {
                    entity.CreatedBy = user;
                    entity.CreatedOn = DateTime.Now;
                }
                entity.ModifiedBy = user;
                entity.ModifiedOn = DateTime.Now;
            }

            // Writes the entity, in the transaction of the open entity transaction scope.
            _accessor.Save((TEntity)this.Entity);
        }

        public override void ShallowDelete()
        {
            using (new EntityContextScope(this.Entity.Context))
            {
                using (EntityTransactionScope scope = new EntityTransactionScope())
                {
                    _accessor.Delete((TEntity)Entity);
                    // Reached only if Delete did not throw, so a failed delete leaves the scope
                    // uncompleted.
                    scope.Complete();
                }
            }
        }

        public bool EntityExists
        {
            get { return _entityExists; }
        }

        public IDatabaseProvider DatabaseProvider
        {
            get 
            {
                // Resolved anew on each read from the entity's context; the cast throws if the
                // manager is not an IDatabaseManager.
                IEntityManagerFactory mgrFactory = PersistenceKernel.Instance.GetService<IEntityManagerFactory>();
                IEntityManager<TEntity> mgr = mgrFactory.GetManager<TEntity>(this.Entity.Context);

                return ((IDatabaseManager)mgr).DatabaseProvider;
            }
        }

        private EntityAccessor<TEntity> _accessor;
        private bool _entityExists = true;
    }
}
