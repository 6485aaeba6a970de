using System;
using Tallatix.BusinessComponents.Administration.Objects.Interfaces;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Implements the <see cref="ICurrency"/>
    /// </summary>
    public class Currency: EditableObjectBase , ICurrency
    {
        private CurrencyEntity _data;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session"></param>
        /// <param name="persister"></param>
        public Currency(ISessionInstance session, Persister persister) : base(session, persister)
        {
            // With a null persister, _data stays null and every property access throws
            // NullReferenceException.
            if (persister != null)
            {
                // The persister must point back to this object before _data is taken from its
                // entity. The cast throws InvalidCastException if the entity is not a
                // CurrencyEntity.
                persister.OwningObject = this;
                _data = (CurrencyEntity) persister.Entity;
            }
        }

        /// <summary>
        /// Währungsschlüssel
        /// </summary>
        public int Id
        {
            // Id has no setter here, so it comes only from the entity.
            get { return _data.Id; }
        }

        /// <summary>
        /// Währungsbezeichnung (maximal 50 Zeichen)
        /// </summary>
        public string Name
        {
            get { return _data.Name; }
            // Each setter stores the result of SetProperty, so changes go through the base class
            // rather than writing the entity field directly.
            set { _data.Name = SetProperty(_data.Name, value); }
        }

        /// <summary>
        /// Währungskurzbezeichnung (maximal 3 Zeichen)
        /// </summary>
        public string ShortName
        {
            get { return _data.ShortName; }
            set { _data.ShortName = SetProperty(_data.ShortName, value); }
        }

        /// <summary>
        /// Währungssymbol (maximal 10 Zeichen)
        /// </summary>
        public string Symbol
        {
            get { return _data.Symbol; }
            set { _data.Symbol = SetProperty(_data.Symbol, value); }
        }

        /// <summary>
        /// Währung ist Mitglied der EMU
        /// </summary>
        public int MemberOfEmu
        {
            get { return _data.MemberOfEmu.GetValueOrDefault(); }
            // GetValueOrDefault turns a null column into 0 on both read and compare, so assigning
            // 0 to a null field can look like no change to SetProperty.
            set { _data.MemberOfEmu = SetProperty(_data.MemberOfEmu.GetValueOrDefault(), value); }
        }

        /// <summary>
        /// ISO-Code der Währung
        /// </summary>
        public int IsoCode
        {
            get { return _data.IsoCode.GetValueOrDefault(); }
            set { _data.IsoCode = SetProperty(_data.IsoCode.GetValueOrDefault(), value); }
        }

        /// <summary>
        /// Wechselwert zum Euro
        /// </summary>
        public int ExchangeReferenceEuro
        {
            // ExchangeReferenceEuro is mapped to the entity field ExchangeReferenceInfo, so the
            // names differ between this object and the entity.
            get { return _data.ExchangeReferenceInfo.GetValueOrDefault(); }
            set { _data.ExchangeReferenceInfo = SetProperty(_data.ExchangeReferenceInfo.GetValueOrDefault(), value); }
        }

        /// <summary>
        /// Datum gültig ab
        /// </summary>
        public DateTime DateBegin
        {
            // A null date reads as DateTime.MinValue, which callers cannot tell apart from a
            // stored minimum date.
            get { return _data.DateBegin.GetValueOrDefault(); }
            set { _data.DateBegin = SetProperty(_data.DateBegin.GetValueOrDefault(), value); }
        }

        /// <summary>
        /// Datum gültig bis
        /// </summary>
        public DateTime DateEnd
        {
            get { return _data.DateEnd.GetValueOrDefault(); }
            set { _data.DateEnd = SetProperty(_data.DateEnd.GetValueOrDefault(), value); }
        }

        /// <summary>
        /// Angelegt von
        /// </summary>
        public string CreatedBy
        {
            get { return _data.CreatedBy; }
            set { _data.CreatedBy = SetProperty(_data.CreatedBy, value); }
        }

        /// <summary>
        /// Angelegt am
        /// </summary>
        public DateTime CreatedOn
        {
            get { return _data.CreatedOn.GetValueOrDefault(); }
            set { _data.CreatedOn = SetProperty(_data.CreatedOn.GetValueOrDefault(), value); }
        }

        /// <summary>
        /// Geändert von
        /// </summary>
        public string ModifiedBy
        {
            get { return _data.ModifiedBy; }
            set { _data.ModifiedBy = SetProperty(_data.ModifiedBy, value); }
        }

        /// <summary>
        /// Geändert am
        /// </summary>
        public DateTime ModifiedOn
        {
            get { return _data.ModifiedOn.GetValueOrDefault(); }
            set { _data.ModifiedOn = SetProperty(_data.ModifiedOn.GetValueOrDefault(), value); }
        }

        public void Init()
        {
            // Defaults are written only for new records, so calling Init on a loaded currency
            // leaves its stored dates alone. The writes go straight to _data and bypass
            // SetProperty.
            if (IsNew)
            {
                _data.CreatedOn = DateTime.Now;
                _data.ModifiedOn = DateTime.Now;
                // DateBegin is set to the current date and DateEnd to DateTime.MaxValue, so a new
                // currency is valid from today onward until a caller sets other dates.
                _data.DateBegin = DateTime.Today;
                _data.DateEnd = DateTime.MaxValue;
            }
        }
    }
}
