namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the kind of gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Male.
        /// </summary>
        Male = 0,

        /// <summary>
        /// Female.
        /// </summary>
        Female = 1
    }
}
