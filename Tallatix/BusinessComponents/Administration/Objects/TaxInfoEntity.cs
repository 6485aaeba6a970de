using System;
using System.Collections.Generic;

using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>The tax data of a company; its Id is the company's (persistence entity of <see cref="TaxInfo"/>).</summary>
    public sealed class TaxInfoEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {
        private TaxInfoEntity.IData _data;
        private Valvavel.Core.Persistence.IEntityContext _context;
        private readonly Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private TaxInfoEntity()
            : this(null)
        {
        }

        private TaxInfoEntity(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data
        {
            get { return this._data; }
            set { this._data = (TaxInfoEntity.IData)value; }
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

        public System.String VatTaxNumber
        {
            get { return this._data.VatTaxNumber; }
            set { this._data.VatTaxNumber = value; }
        }

        public System.String WageTaxNumber
        {
            get { return this._data.WageTaxNumber; }
            set { this._data.WageTaxNumber = value; }
        }

        public System.String VatId
        {
            get { return this._data.VatId; }
            set { this._data.VatId = value; }
        }

        public System.Nullable<System.Int32> VatTaxOfficeId
        {
            get { return this._data.VatTaxOfficeId; }
            set { this._data.VatTaxOfficeId = value; }
        }

        public System.Nullable<System.Int32> WageTaxOfficeId
        {
            get { return this._data.WageTaxOfficeId; }
            set { this._data.WageTaxOfficeId = value; }
        }

        /// <summary> Represents all fields of the <see cref="TaxInfoEntity"/>.</summary>
        public sealed class Fields
        {
            private Fields()
            {
            }

            public static readonly Valvavel.Core.Persistence.IFieldInfo Id = new FieldInfo(typeof(TaxInfoEntity), "Id");
            public static readonly Valvavel.Core.Persistence.IFieldInfo VatTaxNumber = new FieldInfo(typeof(TaxInfoEntity), "VatTaxNumber");
            public static readonly Valvavel.Core.Persistence.IFieldInfo WageTaxNumber = new FieldInfo(typeof(TaxInfoEntity), "WageTaxNumber");
            public static readonly Valvavel.Core.Persistence.IFieldInfo VatId = new FieldInfo(typeof(TaxInfoEntity), "VatId");
            public static readonly Valvavel.Core.Persistence.IFieldInfo VatTaxOfficeId = new FieldInfo(typeof(TaxInfoEntity), "VatTaxOfficeId");
            public static readonly Valvavel.Core.Persistence.IFieldInfo WageTaxOfficeId = new FieldInfo(typeof(TaxInfoEntity), "WageTaxOfficeId");
        }

        /// <summary> Defines the data members for <see cref="TaxInfoEntity"/>.</summary>
        public interface IData : Valvavel.Core.Persistence.IEntityData, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IModifiedFlagProvider
        {
            System.Int32 Id { get; set; }
            System.String VatTaxNumber { get; set; }
            System.String WageTaxNumber { get; set; }
            System.String VatId { get; set; }
            System.Nullable<System.Int32> VatTaxOfficeId { get; set; }
            System.Nullable<System.Int32> WageTaxOfficeId { get; set; }
        }
    }
}
