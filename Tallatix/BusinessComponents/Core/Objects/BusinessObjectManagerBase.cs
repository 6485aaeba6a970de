using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections.ObjectModel;
using System.Reflection;

using Tallatix.BusinessComponents.Core.Objects.Interfaces;

using Valvavel.Core;
using Valvavel.Core.Persistence.SqlQuery;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.Components;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Base for managers that create, load and wrap entities; the session instance must be set
    /// before any instance method that uses Context or the session.
    /// </summary>
    public abstract class BusinessObjectManagerBase : IBusinessObjectManager
    {
        private IEntityContext _context;
        private ISessionInstance _session;
        private string _name;

        protected BusinessObjectManagerBase()
        { }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual ISessionInstance Instance
        {
            get
            {
                return _session;
            }
            set
            {
                // Context is taken from the session, so a null session would leave both unset;
                // rejecting it keeps Context and Instance in step.
                if (value == null)
                    throw new ArgumentNullException("value");

                _session = value;
                // Context is copied once here; if the session later changes its context, this
                // manager keeps the old one until Instance is set again.
                _context = _session.Context;
            }
        }

        protected virtual void Init()
        {
        }

        #region Statisch überladene Methoden für den Zugriff auf BusinessEntities

        /// <summary>
        /// Erstellt ein Entity. Heisst die Klasse, in der die Methode aufgerufen wird,
        /// hat zur Folge, dass die Methode gegen die Datenbank aufgelöst wird, bzw.
        /// in dem Kontext der aktuell ist.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static TEntity CreateEntity<TEntity>()
            where TEntity : class, IEntity
        {
            EntityAccessor<TEntity> acc = new EntityAccessor<TEntity>();
            return acc.New();
        }

        /// <summary>
        /// Lädt ein Entity. Heisst die Klasse, in der die Methode aufgerufen wird,
        /// hat zur Folge, dass die Methode gegen die Datenbank aufgelöst wird, bzw.
        /// in dem Kontext der aktuell ist.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static TEntity LoadEntityById<TEntity>(IFieldInfo fieldInfo, object entityId)
            where TEntity : class, IEntity
        {
            try
            {
                // A null id yields null rather than an exception, so callers must check the
                // result.
                if (entityId == null)
                    return default(TEntity);

                EntityQuery query = new EntityQuery();
                // The id is compared against whichever field is passed in, so fieldInfo decides
                // what "id" means here.
                query.WherePhrase.Terms.AddCompare(fieldInfo, CompareOperator.Equals, entityId);

                EntityAccessor<TEntity> acc = new EntityAccessor<TEntity>();
                return acc.LoadEntity(query);
            }
            catch (EntityNotFoundException e)
            {
                throw new OperationCanceledException("Entity not found. This exception occured in the BusinessObjectManagerBase.LoadEntityById", e);
            }
        }

		/// <summary>
		/// Lädt ein Entity. Heisst die Klasse, in der die Methode aufgerufen wird,
		/// hat zur Folge, dass die Methode gegen die Datenbank aufgelöst wird, bzw.
		/// in dem Kontext der aktuell ist.
		/// </summary>
		/// <typeparam name="TEntity"></typeparam>
		/// <returns></returns>
		public static TEntity LoadEntityByIdAndActualForVersion<TEntity>(IFieldInfo fieldInfo, IFieldInfo fieldInfoActualId, object entityId)
			where TEntity : class, IEntity
		{
			try
			{
				if (entityId == null)
					return default(TEntity);

				EntityQuery query = new EntityQuery();
				query.WherePhrase.Terms.AddCompare(fieldInfo, CompareOperator.Equals, entityId);
				// Only the row whose actual field equals 1 is matched, so of several versions
				// sharing the id only that one is loaded.
				query.WherePhrase.Terms.AddCompare(fieldInfoActualId, CompareOperator.Equals, 1);

				EntityAccessor<TEntity> acc = new EntityAccessor<TEntity>();
				return acc.LoadEntity(query);
			}
			catch (EntityNotFoundException e)
			{
				throw new OperationCanceledException("Entity not found. This exception occured in the BusinessObjectManagerBase.LoadEntityById", e);
			}
		}

        /// <summary>
        /// Lädt eine Collection von bestimmten Entities aus der Datenbank.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="fieldInfo"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static IList<TEntity> LoadEntityCollectionById<TEntity>(IFieldInfo fieldInfo, object entityId)
            where TEntity : class, IEntity
        {
            // Unlike the single loads, a null id returns null instead of an empty list.
            if (entityId == null)
                return null;

            EntityQuery query = new EntityQuery();
            query.WherePhrase.Terms.AddCompare(fieldInfo, CompareOperator.Equals, entityId);

            EntityAccessor<TEntity> acc = new EntityAccessor<TEntity>();
            return acc.LoadEntities(query);
        }

        /// <summary> 
        /// Lädt ein Entity anhand von einem Query. Wird verwendet um Entities mit Tabellen in Relation zu laden
        /// Heisst die Klasse, in der die Methode aufgerufen wird,
        /// hat zur Folge, dass die Methode gegen die Datenbank aufgelöst wird, bzw.
        /// in dem Kontext der aktuell ist.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static TEntity LoadEntityByQuery<TEntity>(IEntityQuery query)
            where TEntity : class, IEntity
        {
            try
            {
                EntityAccessor<TEntity> acc = new EntityAccessor<TEntity>();
                return acc.LoadEntity(query);
            }
            catch (EntityNotFoundException e)
            {
                throw new OperationCanceledException("Entity not found. This exception occured in the BusinessObjectManagerBase.LoadEntityByQuery", e);
            }
        }

        /// <summary> 
        /// Lädt eine Collection an Entities anhand von einem Query. Wird verwendet um Entities mit Tabellen in Relation zu laden
        /// Heisst die Klasse, in der die Methode aufgerufen wird,
        /// hat zur Folge, dass die Methode gegen die Datenbank aufgelöst wird, bzw.
        /// in dem Kontext der aktuell ist.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static IList<TEntity> LoadEntityCollectionByQuery<TEntity>(IEntityQuery query)
            where TEntity : class, IEntity
        {
            EntityAccessor<TEntity> ea = new EntityAccessor<TEntity>();
            return ea.LoadEntities(query);
        }

        /// <summary>
        /// Speichert ein Entity mit einem EntityManager, der von der Datenbank
        /// abhängt, in die das Entity gespeichert werden soll.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity"></param>
        public static void SaveEntity<TEntity>(TEntity entity)
            where TEntity : class, IEntity
        {
            try
            {
                // The manager is chosen by the entity's own context, so the entity is saved to the
                // store it came from, not to this manager's context.
                PersistenceKernel.Instance.GetService<IEntityManagerFactory>()
                    .GetManager<TEntity>(entity.Context)
                        .Save(entity);
            }
            catch (EntitySaveException e)
            {
                string error = "A exception occured while saving a entity in the BusinessObjectManagerBase.SaveEntity method.";

                throw new OperationCanceledException(error, e);
            }
        }

        /// <summary>
        /// Löscht ein Entity. Heisst die Klasse, in der die Methode aufgerufen wird,
        /// hat zur Folge, dass die Methode gegen die Datenbank aufgelöst wird, bzw.
        /// in dem Kontext der aktuell ist.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static void DeleteEntity<TEntity>(TEntity entity)
            where TEntity : class, IEntity
        {
            EntityAccessor<TEntity> acc = new EntityAccessor<TEntity>();
            acc.Delete(entity);
        }
        #endregion

        public TBusinessObject CreateBusinessObject<TBusinessObject, TEntity>()
            where TBusinessObject : EditableObjectBase
            where TEntity : class, IEntity
        {
            TBusinessObject returnObject = CreateObject<TBusinessObject, TEntity>();

            // Marked new and dirty so the first save inserts the record rather than updating it.
            returnObject.SetNew(true);
            returnObject.SetDirty(true);

            return returnObject;
        }

        public TBusinessEntity LoadBusinessEntity<TBusinessEntity>(object entityId)
            where TBusinessEntity : EditableObjectBase, IEntity
        {
            // As in LoadBusinessObject, a record not found is returned as null.
            DefaultPersister<TBusinessEntity> persister = new DefaultPersister<TBusinessEntity>(this.Context, entityId);
            if (persister.EntityExists == false)
                return default(TBusinessEntity);
            TBusinessEntity returnEntity = (TBusinessEntity)persister.Entity;
            returnEntity.Persister = persister;
            // MarkOld makes the next save an update of the loaded record.
            returnEntity.MarkOld();

            return returnEntity;
        }

        public static TBusinessEntity CreateBusinessEntity<TBusinessEntity>()
            where TBusinessEntity : EditableObjectBase, IEntity
        {
            // Without a context argument the new entity is created in whatever context is current
            // at the call.
            DefaultPersister<TBusinessEntity> persister = new DefaultPersister<TBusinessEntity>();
            TBusinessEntity returnEntity = (TBusinessEntity)persister.Entity;
            returnEntity.Persister = persister;
            returnEntity.MarkNew();

            return returnEntity;
        }

        public TBusinessObject LoadBusinessObject<TBusinessObject, TEntity>(object entityId)
            where TBusinessObject : EditableObjectBase
            where TEntity : class, IEntity
        {
            try
            {
                if (entityId == null)
                    return default(TBusinessObject);

                DefaultPersister<TEntity> persister = new DefaultPersister<TEntity>(this.Context, entityId);

                // A record not found is returned as null rather than an exception.
                if (persister.EntityExists == false)
                    return default(TBusinessObject);

                // The business object type must have a public constructor taking
                // (ISessionInstance, Persister); it is found by reflection at run time.
                return (TBusinessObject)typeof(TBusinessObject).GetConstructor(new Type[] { typeof(ISessionInstance), typeof(Persister) })
                    .Invoke(new object[] { _session, persister });
            }
            catch(Exception ex)
            {
                throw new NotImplementedException("Your business object from type " + typeof(TBusinessObject).Name + "do not implement a constructor with following signature: TBusinessObject(ISessionInstance, Persister).\n" +
                    " If you want to use this method to create your business objects please implement the constructor.",
                    ex);
            }
        }

        protected TBusinessObject CreateObject<TBusinessObject, TEntity>() 
            where TBusinessObject : EditableObjectBase
            where TEntity : class, IEntity
        {
            try
            {
                DefaultPersister<TEntity> persister = new DefaultPersister<TEntity>(this.Context);
                return (TBusinessObject)typeof(TBusinessObject).GetConstructor(new Type[] { typeof(ISessionInstance), typeof(Persister) }).Invoke(
                    new object[] { _session, persister });
            }
            catch(Exception ex)
            {
                throw new NotImplementedException("Your business object from type " + typeof(TBusinessObject).Name + "do not implement a constructor with following signature: TBusinessObject(ISessionInstance, Persister).\n" +
                    " If you want to use this method to create your business objects please implement the constructor.",
                    ex);
            }
        }

        protected TBusinessObject CreateObject<TBusinessObject, TEntity>(TEntity entity) where TBusinessObject : EditableObjectBase where TEntity : class, IEntity
        {
            try
            {
                // Wraps an existing entity instead of creating one; the persister works in that
                // entity's own context.
                DefaultPersister<TEntity> persister = new DefaultPersister<TEntity>(entity);
                return (TBusinessObject)typeof(TBusinessObject).GetConstructor(new Type[] { typeof(ISessionInstance), typeof(Persister) }).Invoke(
                    new object[] { _session, persister });
            }
            catch (Exception ex)
            {
                throw new NotImplementedException("Your business object from type " + typeof(TBusinessObject).Name + "do not implement a constructor with following signature: TBusinessObject(ISessionInstance, Persister).\n" +
                    " If you want to use this method to create your business objects please implement the constructor.",
                    ex);
            }
        }

        /// <summary>
        /// Clones an IEntity object.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entityToClone"></param>
        /// <param name="ignoreList"></param>
        /// <returns></returns>
        protected static TEntity CloneEntity<TEntity>(TEntity entityToClone, Collection<string> ignoreList) where TEntity : class, IEntity
        {
            // The clone is a new entity in the current context, not necessarily the context of the
            // source.
            TEntity clone = CreateEntity<TEntity>();

            PropertyInfo[] props = entityToClone.GetType().GetProperties();

            foreach (PropertyInfo prop in props)
            {
                // ignoreList must not be null; names in it, such as keys, are left at the new
                // entity's values.
                if (!ignoreList.Contains(prop.Name))
                {
                    // Every public property is copied, and reference values are shared, not
                    // deep-copied; a read-only property not in ignoreList makes SetValue throw.
                    prop.SetValue(clone, prop.GetValue(entityToClone, null), null);
                }
            }

            return clone;
        }

        #region Properties
        public IEntityContext Context
        {
            get { return _context; }
        }
        #endregion
    }
}
