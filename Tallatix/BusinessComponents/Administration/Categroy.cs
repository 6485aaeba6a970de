namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of categories for asset
    /// </summary>
    public enum Categroy
    {
        /// <summary>
        /// No type.
        /// </summary>
        None = 0,

    }
}
