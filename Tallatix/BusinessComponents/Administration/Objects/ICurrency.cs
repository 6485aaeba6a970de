/*
 * Editable currency with names, symbol, codes, a begin and end date, and change info.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ICurrency : IEditableBusinessObject, IChangeInfo
    {

        int Id { get; }

        string Name
        {
            get;
            set;
        }

        string ShortName
        {
            get;
            set;
        }

        string Symbol
        {
            get;
            set;
        }

        /// <summary>
        /// MemberOfEmu and ExchangeReferenceEuro are typed int, so callers pass and compare them as
        /// numbers.
        /// </summary>
        int MemberOfEmu
        {
            get;
            set;
        }

        /// <summary>
        /// IsoCode is an int here, whereas ICountry.ISOCode is a string.
        /// </summary>
        int IsoCode
        {
            get;
            set;
        }

        int ExchangeReferenceEuro
        {
            get;
            set;
        }

        DateTime DateBegin
        {
            get;
            set;
        }

        DateTime DateEnd
        {
            get;
            set;
        }
    }
}
