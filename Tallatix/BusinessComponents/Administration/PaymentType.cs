using System.ComponentModel;

namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of payment.
    /// </summary>
    public enum PaymentType
    {
        /// <summary>
        /// Barzahlung.
        /// </summary>
        [Description("Bar")]
        Cash = 0,

        /// <summary>
        /// Scheck.
        /// </summary>
        [Description("Scheck")]
        Check = 1,

        /// <summary>
        /// Überweisung.
        /// </summary>
        [Description("Überweisung")]
        Transfer = 2,

        /// <summary>
        /// DTA.
        /// </summary>
        [Description("DTA")]
        DataMedia = 3,

        /// <summary>
        /// Online-Banking
        /// </summary>
        [Description("Online")]
        Online = 4,

        /// <summary>
        /// Lastschrift.
        /// </summary>
        [Description("Lastschrift")]
        Collection = 5
    }
}
