using System;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Flags enum with no zero member, so a default value of 0 matches neither line.
    /// </summary>
    [Flags]
    public enum ProductLine
    {
        Standard = 1,
        Professional = 2
    }

    /// <summary>
    /// Anwendung, in der Mitarbeiter angelegt werden können
    /// </summary>
    public enum Product 
    {
        Global,
        Payroll,
        AbsentTimes,
        TravelExpenses,
        /// <summary>
        /// No known product.
        /// </summary>
        Unknown
    }
}
