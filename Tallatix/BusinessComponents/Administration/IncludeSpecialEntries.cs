namespace Tallatix.BusinessComponents.Administration
{
    using System;

    /// <summary>
    /// Defines to include spezial entries.
    /// </summary>
    [Flags]
    public enum IncludeSpecialEntries
    {
        /// <summary>
        /// Includes no spezial entry.
        /// </summary>
        None = 0x01,

        /// <summary>
        /// Includes the "no selection" entry.
        /// </summary>
        NoSelection = 0x02,

        /// <summary>
        /// Includes the "new entry" entry.
        /// </summary>
        NewEntry = 0x04
    }
}
