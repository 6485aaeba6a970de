using System;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Short information about an elster case
    /// </summary>
    public class ElsterCaseShortInfo : IElsterCaseShortInfo
    {
        #region Properties

        /// <summary>
        /// Elster tax type
        /// </summary>
        public ElsterTaxType TaxType { get; set; }

        /// <summary>
        /// Reference date of data
        /// </summary>
        public DateTime ReferenceDate { get; set; }

        /// <summary>
        /// Custom description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// ELSTER sending status
        /// </summary>
        public ElsterSendingStatus SendingStatus { get; set; }

        #endregion
    }
}
