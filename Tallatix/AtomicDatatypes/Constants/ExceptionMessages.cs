using System;

namespace Tallatix.AtomicDatatypes.Constants
{
    /// <summary>
    /// A container class to hold all exception messages 
    /// </summary>
    public class ExceptionMessages
    {
        #region Amount
        /// <summary>
        /// Will be displayed when an amount is tried be converted to DateTime.
        /// </summary>
        public const string CannotConvertAmountToDateTime = "You cannot convert an Amount to DateTime.";
        /// <summary>
        /// Will be displayed when an amount is tried to be converted to ref types.
        /// </summary>
        public const string CannotConvertAmountToDateOtherObject = "You cannot convert an Amount to other ref types.";
        #endregion
    }
}
