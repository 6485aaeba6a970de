namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Validation Status.
    /// </summary>
    public enum ValidationStatus
    {
        /// <summary>
        /// The status of the validation is unchecked.
        /// </summary>
        Unchecked,
        /// <summary>
        /// The business object is checked and has validation errors.
        /// </summary>
        ErrorsChecked,
        /// <summary>
        /// The business object is checked and has no validation errors.
        /// </summary>
        AllChecked,
        /// <summary>
        /// Same as ErrorsChecked.
        /// </summary>
        CheckErrors = ErrorsChecked,
        /// <summary>
        /// Same as AllChecked.
        /// </summary>
        Full = AllChecked,
        /// <summary>
        /// Same as Unchecked.
        /// </summary>
        Unknown = Unchecked
    }
}
