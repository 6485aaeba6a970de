using System;
using System.Collections.Generic;

using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>A currency (persistence entity of <see cref="Currency"/>).</summary>
    public sealed class CurrencyEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {
        private CurrencyEntity.IData _data;
        private Valvavel.Core.Persistence.IEntityContext _context;
        private readonly Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private CurrencyEntity()
            : this(null)
        {
        }

        private CurrencyEntity(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data
        {
            get { return this._data; }
            set { this._data = (CurrencyEntity.IData)value; }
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

        public System.String ShortName
        {
            get { return this._data.ShortName; }
            set { this._data.ShortName = value; }
        }

        public System.String Symbol
        {
            get { return this._data.Symbol; }
            set { this._data.Symbol = value; }
        }

        public System.Nullable<System.Int32> MemberOfEmu
        {
            get { return this._data.MemberOfEmu; }
            set { this._data.MemberOfEmu = value; }
        }

        public System.Nullable<System.Int32> IsoCode
        {
            get { return this._data.IsoCode; }
            set { this._data.IsoCode = value; }
        }

        public System.Nullable<System.Int32> ExchangeReferenceInfo
        {
            get { return this._data.ExchangeReferenceInfo; }
            set { this._data.ExchangeReferenceInfo = value; }
        }

        public System.Nullable<System.DateTime> DateBegin
        {
            get { return this._data.DateBegin; }
            set { this._data.DateBegin = value; }
        }

        public System.Nullable<System.DateTime> DateEnd
        {
            get { return this._data.DateEnd; }
            set { this._data.DateEnd = value; }
        }

        public System.String CreatedBy
        {
            get { return this._data.CreatedBy; }
            set { this._data.CreatedBy = value; }
        }

        public System.Nullable<System.DateTime> CreatedOn
        {
            get { return this._data.CreatedOn; }
            set { this._data.CreatedOn = value; }
        }

        public System.String ModifiedBy
        {
            get { return this._data.ModifiedBy; }
            set { this._data.ModifiedBy = value; }
        }

        public System.Nullable<System.DateTime> ModifiedOn
        {
            get { return this._data.ModifiedOn; }
            set { this._data.ModifiedOn = value; }
        }

        /// <summary> Represents all fields of the <see cref="CurrencyEntity"/>.</summary>
        public sealed class Fields
        {
            private Fields()
            {
            }

            public static readonly Valvavel.Core.Persistence.IFieldInfo Id = new FieldInfo(typeof(CurrencyEntity), "Id");
            public static readonly Valvavel.Core.Persistence.IFieldInfo Name = new FieldInfo(typeof(CurrencyEntity), "Name");
            public static readonly Valvavel.Core.Persistence.IFieldInfo ShortName = new FieldInfo(typeof(CurrencyEntity), "ShortName");
            public static readonly Valvavel.Core.Persistence.IFieldInfo Symbol = new FieldInfo(typeof(CurrencyEntity), "Symbol");
            public static readonly Valvavel.Core.Persistence.IFieldInfo MemberOfEmu = new FieldInfo(typeof(CurrencyEntity), "MemberOfEmu");
            public static readonly Valvavel.Core.Persistence.IFieldInfo IsoCode = new FieldInfo(typeof(CurrencyEntity), "IsoCode");
            public static readonly Valvavel.Core.Persistence.IFieldInfo ExchangeReferenceInfo = new FieldInfo(typeof(CurrencyEntity), "ExchangeReferenceInfo");
            public static readonly Valvavel.Core.Persistence.IFieldInfo DateBegin = new FieldInfo(typeof(CurrencyEntity), "DateBegin");
            public static readonly Valvavel.Core.Persistence.IFieldInfo DateEnd = new FieldInfo(typeof(CurrencyEntity), "DateEnd");
            public static readonly Valvavel.Core.Persistence.IFieldInfo CreatedBy = new FieldInfo(typeof(CurrencyEntity), "CreatedBy");
            public static readonly Valvavel.Core.Persistence.IFieldInfo CreatedOn = new FieldInfo(typeof(CurrencyEntity), "CreatedOn");
            public static readonly Valvavel.Core.Persistence.IFieldInfo ModifiedBy = new FieldInfo(typeof(CurrencyEntity), "ModifiedBy");
            public static readonly Valvavel.Core.Persistence.IFieldInfo ModifiedOn = new FieldInfo(typeof(CurrencyEntity), "ModifiedOn");
        }

        /// <summary> Defines the data members for <see cref="CurrencyEntity"/>.</summary>
        public interface IData : Valvavel.Core.Persistence.IEntityData, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IModifiedFlagProvider
        {
            System.Int32 Id { get; set; }
            System.String Name { get; set; }
            System.String ShortName { get; set; }
            System.String Symbol { get; set; }
            System.Nullable<System.Int32> MemberOfEmu { get; set; }
            System.Nullable<System.Int32> IsoCode { get; set; }
            System.Nullable<System.Int32> ExchangeReferenceInfo { get; set; }
            System.Nullable<System.DateTime> DateBegin { get; set; }
            System.Nullable<System.DateTime> DateEnd { get; set; }
            System.String CreatedBy { get; set; }
            System.Nullable<System.DateTime> CreatedOn { get; set; }
            System.String ModifiedBy { get; set; }
            System.Nullable<System.DateTime> ModifiedOn { get; set; }
        }
    }
}
