using System;
using System.Collections.Generic;

using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>A tax office (persistence entity of <see cref="TaxOffice"/>).</summary>
    public sealed class TaxOfficeEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {
        private TaxOfficeEntity.IData _data;
        private Valvavel.Core.Persistence.IEntityContext _context;
        private readonly Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private TaxOfficeEntity()
            : this(null)
        {
        }

        private TaxOfficeEntity(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data
        {
            get { return this._data; }
            set { this._data = (TaxOfficeEntity.IData)value; }
        }

        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IEntity.Context
        {
            get { return this._context; }
        }

        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return this._relatedEntitiesCache; }
        }

        public Valvavel.Core.Persistence.IEntityHandle Handle
        {
            get { return this._data.Handle; }
        }

        public System.Int32 Id
        {
            get { return this._data.Id; }
            set { this._data.Id = value; }
        }

        public System.String Name
        {
            get { return this._data.Name; }
            set { this._data.Name = value; }
        }

        public System.Int32 Number
        {
            get { return this._data.Number; }
            set { this._data.Number = value; }
        }

        public System.String Telephone
        {
            get { return this._data.Telephone; }
            set { this._data.Telephone = value; }
        }

        public System.String EMail
        {
            get { return this._data.EMail; }
            set { this._data.EMail = value; }
        }

        public System.Int32 WageTaxRegistrationPeriod
        {
            get { return this._data.WageTaxRegistrationPeriod; }
            set { this._data.WageTaxRegistrationPeriod = value; }
        }

        /// <summary> Represents all fields of the <see cref="TaxOfficeEntity"/>.</summary>
        public sealed class Fields
        {
            private Fields()
            {
            }

            public static readonly Valvavel.Core.Persistence.IFieldInfo Id = new FieldInfo(typeof(TaxOfficeEntity), "Id");
            public static readonly Valvavel.Core.Persistence.IFieldInfo Name = new FieldInfo(typeof(TaxOfficeEntity), "Name");
            public static readonly Valvavel.Core.Persistence.IFieldInfo Number = new FieldInfo(typeof(TaxOfficeEntity), "Number");
            public static readonly Valvavel.Core.Persistence.IFieldInfo Telephone = new FieldInfo(typeof(TaxOfficeEntity), "Telephone");
            public static readonly Valvavel.Core.Persistence.IFieldInfo EMail = new FieldInfo(typeof(TaxOfficeEntity), "EMail");
            public static readonly Valvavel.Core.Persistence.IFieldInfo WageTaxRegistrationPeriod = new FieldInfo(typeof(TaxOfficeEntity), "WageTaxRegistrationPeriod");
        }

        /// <summary> Defines the data members for <see cref="TaxOfficeEntity"/>.</summary>
        public interface IData : Valvavel.Core.Persistence.IEntityData, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IModifiedFlagProvider
        {
            System.Int32 Id { get; set; }
            System.String Name { get; set; }
            System.Int32 Number { get; set; }
            System.String Telephone { get; set; }
            System.String EMail { get; set; }
            System.Int32 WageTaxRegistrationPeriod { get; set; }
        }
    }
}
