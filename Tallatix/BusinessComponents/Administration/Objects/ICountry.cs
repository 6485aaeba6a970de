/*
 * Saveable country record with names, ISO code, nationality, a validity range and classification
 * flags. ParentCountry refers to another ICountry, so one entry can sit under another.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ICountry : IBusinessObject, ISaveable
    {
        int Id
        {
            get;
        }

        string Name
        {
            get;
            set;
        }

        string Name2
        {
            get;
            set;
        }

        string ISOCode
        {
            get;
            set;
        }

        string Nationality
        {
            get;
            set;
        }

        /// <summary>
        /// ValidBegin and ValidEnd are non-nullable here, while ICountryInfo exposes the same dates
        /// as DateTime?.
        /// </summary>
        DateTime ValidBegin
        {
            get;
            set;
        }

        DateTime ValidEnd
        {
            get;
            set;
        }

        bool IsMemberOfEC
        {
            get;
            set;
        }

        bool IsCity
        {
            get;
            set;
        }

        /// <summary>
        /// Holds an object reference, whereas ICountryInfo carries the parent only as the integer
        /// IdParentCountry.
        /// </summary>
        ICountry ParentCountry
        {
            get;
            set;
        }

        bool IsStandardCountry
        {
            get;
            set;
        }

        bool IsTravelExpensesOnly
        {
            get;
            set;
        }
    }
}
