using System;
using System.Collections;
using System.Collections.Generic;

using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    [System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class CostCentreEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {
        private CostCentreEntity.IData _data;

        ///<summary> Initializes a new instance of the <see cref="CostCentreEntity"/> without entity context.</summary>
        private CostCentreEntity()
            : this(null)
        {
        }
        private readonly Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection>();

        ///<summary> Initializes a new instance of the <see cref="CostCentreEntity"/>.</summary>
        ///<param name="context">The entity context in which the entity exists.</param>
        private CostCentreEntity(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        ///<summary> The data that stores the state of the <see cref="CostCentreEntity"/>.</summary>
        Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data
        {
            get { return this._data; }
            set { this._data = (CostCentreEntity.IData)value; }
        }
        private Valvavel.Core.Persistence.IEntityContext _context;
        ///<summary> Gets the entity context in which the entity exists.</summary>
        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IEntity.Context
        {
            get { return this._context; }
        }
        ///<summary> Gets the entity's <see cref="Valvavel.Core.Persistence.IEntityHandle"/>.</summary>
        public Valvavel.Core.Persistence.IEntityHandle Handle
        {
            get { return ((Valvavel.Core.Persistence.IEntityHandleProvider)this._data).Handle; }
        }
    
        ///<summary> Gets or sets the value for field Id.</summary>
        public System.Int32 Id
        {
            get { return this._data.Id; }
            set { this._data.Id = value; }
        }
    
        ///<summary> Gets or sets the value for field Name.</summary>
        public System.String Name
        {
            get { return this._data.Name; }
            set { this._data.Name = value; }
        }
    
        ///<summary> Gets or sets the value for field ShortName.</summary>
        public System.String ShortName
        {
            get { return this._data.ShortName; }
            set { this._data.ShortName = value; }
        }
    
        ///<summary> Gets or sets the value for field Active.</summary>
        public System.Nullable<System.Int32> Active
        {
            get { return this._data.Active; }
            set { this._data.Active = value; }
        }
    
        ///<summary> Gets or sets the value for field InactiveSince.</summary>
        public System.Nullable<System.DateTime> InactiveSince
        {
            get { return this._data.InactiveSince; }
            set { this._data.InactiveSince = value; }
        }
    
        ///<summary> Gets or sets the value for field IsUsed.</summary>
        public System.Nullable<System.Int32> IsUsed
        {
            get { return this._data.IsUsed; }
            set { this._data.IsUsed = value; }
        }
    
        ///<summary> Gets or sets the value for field CreatedOn.</summary>
        public System.Nullable<System.DateTime> CreatedOn
        {
            get { return this._data.CreatedOn; }
            set { this._data.CreatedOn = value; }
        }
    
        ///<summary> Gets or sets the value for field CreatedBy.</summary>
        public System.String CreatedBy
        {
            get { return this._data.CreatedBy; }
            set { this._data.CreatedBy = value; }
        }
    
        ///<summary> Gets or sets the value for field ModifiedOn.</summary>
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get { return this._data.ModifiedOn; }
            set { this._data.ModifiedOn = value; }
        }
    
        ///<summary> Gets or sets the value for field ModifiedBy.</summary>
        public System.String ModifiedBy
        {
            get { return this._data.ModifiedBy; }
            set { this._data.ModifiedBy = value; }
        }
    
        ///<summary> Gets the the cache for related entities collections.</summary>
        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return this._relatedEntitiesCache; }
        }
    
        ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IEntityManager`1"/> for this entity type.</summary>
        private Valvavel.Core.Persistence.IEntityManager<CostCentreEntity> Manager
        {
            get { return Valvavel.Core.Persistence.Runtime.PersistenceKernel.Instance.GetService<Valvavel.Core.Persistence.Runtime.IEntityManagerFactory>().GetManager<CostCentreEntity>(_context); }
        }
    
        private void ResetId()
        {
            Id = default(System.Int32);
        }
    
        private void ResetName()
        {
            Name = default(System.String);
        }
    
        private void ResetShortName()
        {
            ShortName = default(System.String);
        }
    
        private void ResetActive()
        {
            Active = default(System.Int32);
        }
    
        private void ResetInactiveSince()
        {
            InactiveSince = default(System.DateTime);
        }
    
        private void ResetIsUsed()
        {
            IsUsed = default(System.Int32);
        }
    
        private void ResetCreatedOn()
        {
            CreatedOn = default(System.DateTime);
        }
    
        private void ResetCreatedBy()
        {
            CreatedBy = default(System.String);
        }
    
        private void ResetModifiedOn()
        {
            ModifiedOn = default(System.DateTime);
        }
    
        private void ResetModifiedBy()
        {
            ModifiedBy = default(System.String);
        }
    
        ///<summary> Represents all fields of the <see cref="CostCentreEntity"/>.</summary>
        public sealed class Fields
        {
            private Fields()
            {
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field Id.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo Id
            {
                get { return _id; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field Name.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo Name
            {
                get { return _name; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field ShortName.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo ShortName
            {
                get { return _shortName; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field Active.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo Active
            {
                get { return _active; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field InactiveSince.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo InactiveSince
            {
                get { return _inactiveSince; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field IsUsed.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo IsUsed
            {
                get { return _isUsed; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field CreatedOn.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo CreatedOn
            {
                get { return _createdOn; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field CreatedBy.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo CreatedBy
            {
                get { return _createdBy; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field ModifiedOn.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo ModifiedOn
            {
                get { return _modifiedOn; }
            }
    
            ///<summary> Gets the <see cref="Valvavel.Core.Persistence.IFieldInfo"/> for the field ModifiedBy.</summary>
            public static Valvavel.Core.Persistence.IFieldInfo ModifiedBy
            {
                get { return _modifiedBy; }
            }
    
            /// <summary> Gets an <see cref="System.Collections.Generic.IEnumerable{IFieldInfo}" /> of all defined fields.</summary>
            public static IEnumerable<IFieldInfo> All
            {
                get { return _all; }
            }
    
            private static readonly Valvavel.Core.Persistence.IFieldInfo _id = new FieldInfo(typeof(CostCentreEntity), "Id");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _name = new FieldInfo(typeof(CostCentreEntity), "Name");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _shortName = new FieldInfo(typeof(CostCentreEntity), "ShortName");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _active = new FieldInfo(typeof(CostCentreEntity), "Active");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _inactiveSince = new FieldInfo(typeof(CostCentreEntity), "InactiveSince");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _isUsed = new FieldInfo(typeof(CostCentreEntity), "IsUsed");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _createdOn = new FieldInfo(typeof(CostCentreEntity), "CreatedOn");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _createdBy = new FieldInfo(typeof(CostCentreEntity), "CreatedBy");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _modifiedOn = new FieldInfo(typeof(CostCentreEntity), "ModifiedOn");
            private static readonly Valvavel.Core.Persistence.IFieldInfo _modifiedBy = new FieldInfo(typeof(CostCentreEntity), "ModifiedBy");
            private static readonly Valvavel.Core.Persistence.IFieldInfo[] _all = {
            _id,
            _name,
            _shortName,
            _active,
            _inactiveSince,
            _isUsed,
            _createdOn,
            _createdBy,
            _modifiedOn,
            _modifiedBy};
        }
    
        ///<summary> Represents all relations of the <see cref="CostCentreEntity"/>.</summary>
        public sealed class Relations
        {
            private Relations()
            {
            }
    
            /// <summary> Gets an <see cref="System.Collections.Generic.IEnumerable{IRelationInfo}" /> of all defined relations.</summary>
            public static IEnumerable<IRelationInfo> All
            {
                get { return _all; }
            }
    
            private static readonly Valvavel.Core.Persistence.IRelationInfo[] _all = {
            };
        }
    
        ///<summary> Defines the data members for <see cref="CostCentreEntity"/>.</summary>
        public interface IData : Valvavel.Core.Persistence.IEntityData, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IModifiedFlagProvider
        {
            ///<summary> Gets or sets the value for field defined as Id.</summary>
            System.Int32 Id { get; set; }
            ///<summary> Gets or sets the value for field defined as Name.</summary>
            System.String Name { get; set; }
            ///<summary> Gets or sets the value for field defined as ShortName.</summary>
            System.String ShortName { get; set; }
            ///<summary> Gets or sets the value for field defined as Active.</summary>
            System.Nullable<System.Int32> Active { get; set; }
            ///<summary> Gets or sets the value for field defined as InactiveSince.</summary>
            System.Nullable<System.DateTime> InactiveSince { get; set; }
            ///<summary> Gets or sets the value for field defined as IsUsed.</summary>
            System.Nullable<System.Int32> IsUsed { get; set; }
            ///<summary> Gets or sets the value for field defined as CreatedOn.</summary>
            System.Nullable<System.DateTime> CreatedOn { get; set; }
            ///<summary> Gets or sets the value for field defined as CreatedBy.</summary>
            System.String CreatedBy { get; set; }
            ///<summary> Gets or sets the value for field defined as ModifiedOn.</summary>
            System.Nullable<System.DateTime> ModifiedOn { get; set; }
            ///<summary> Gets or sets the value for field defined as ModifiedBy.</summary>
            System.String ModifiedBy { get; set; }
        }
    }
}
