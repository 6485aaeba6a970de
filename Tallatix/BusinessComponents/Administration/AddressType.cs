namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of addresses.
    /// </summary>
    public enum AddressType
    {
        /// <summary>
        /// No address type.
        /// </summary>
        None = 0,

        /// <summary>
        /// Business address.
        /// </summary>
        BusinessAddress = 1,

        /// <summary>
        /// Shipping address.
        /// </summary>
        ShippingAddress = 2
    }
}
