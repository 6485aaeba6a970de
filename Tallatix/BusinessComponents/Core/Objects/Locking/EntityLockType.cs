namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    /// <summary>
    /// Subset of supported properties
    /// </summary>
    public enum EntityLockType
    {
        /// <summary>
        /// The only lock type, with value 0. CreateFromHandle uses it.
        /// </summary>
        EntityLock = 0,

        /// <summary>
        /// The lock type is not known.
        /// </summary>
        Unknown = 1
    }
}
