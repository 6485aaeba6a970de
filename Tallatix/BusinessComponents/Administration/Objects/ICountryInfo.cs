/*
 * Read-only country snapshot. Its parent is an integer id rather than an object, and both validity
 * dates are nullable.
 */
using System;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ICountryInfo
    {
        int Id { get; }

        string Name { get; }

        string Name2 { get; }

        string ISOCode { get; }

        string Nationality { get; }

        DateTime? ValidBegin { get; }

        DateTime? ValidEnd { get; }

        bool IsMemberOfEC { get; }

        bool IsCity { get; }

        int IdParentCountry { get; }

        bool IsStandardCountry { get; }

        bool IsTravelExpensesOnly { get; }
    }
}
