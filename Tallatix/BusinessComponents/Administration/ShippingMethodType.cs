namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of shipping methods.
    /// </summary>
    public enum ShippingMethodType
    {
        /// <summary>
        /// No type.
        /// </summary>
        None = 0,

    }
}
