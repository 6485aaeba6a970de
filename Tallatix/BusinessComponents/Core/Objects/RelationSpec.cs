using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// RelationSpec: all used in relation to another date value (e.g. Date start - Date end validation)
    /// </summary>
    [Flags()]
    public enum RelationSpec
    {
        /// <summary>
        /// Null erlauben
        /// </summary>
        AllowNull = 1,
        /// <summary>
        /// Every member is a distinct power of two, so values can be combined. For example,
        /// AllowNull | LessEqual gives 1 + 16 = 17. NoLimit is 2.
        /// </summary>
        NoLimit = 2,
        /// <summary>
        /// Vergleichsdatum ist aktuelles Systemdatum
        /// </summary>
        Now = 4,
        /// <summary>
        /// muss kleiner sein als das Vergleichsdatm 
        /// </summary>
        Less = 8,
        /// <summary>
        /// muss kleiner, bzw. gleichs sein
        /// </summary>
        LessEqual = 16,
        /// <summary>
        /// muss groesser sein als das Vergleichsdatum
        /// </summary>
        Greater = 32,
        /// <summary>
        /// muss groesser, bzw. gleich sein als das Vergleichsdatum 
        /// </summary>
        GreaterEqual = 64,
        /// <summary>
        /// muss dem Vergleichsdatum entsprechen
        /// </summary>
        Equal = 128,
        /// <summary>
        /// muss dem Vergleichsdatum NICHT entsprechen
        /// </summary>
        NotEqual = 256,
        /// <summary>
        /// Wert muss groesser als Null sein
        /// </summary>
        GreaterZero = 512
    }
}
