namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    /// <summary>
    /// Entity locking manager
    /// </summary>
    public interface IEntityLockingManager
    {
        /// <summary>
        /// Locking against specific target system with defined lock type and reason
        /// </summary>
        /// <param name="handle">Handle to lock</param>
        void Lock(LockHandle handle);

        /// <summary>
        /// Locking against specific target system with defined lock type and reason.
        /// Additionally locks all given dependent handles (each one will be handled like all other handle)
        /// </summary>
        /// <param name="handle">Handle to lock</param>
        /// <param name="dependentHandles">Additional dependend handles to lock</param>
        void Lock(LockHandle handle, LockHandle[] dependentHandles);

        /// <summary>
        /// Unlocking against specific target system with defined lock type
        /// </summary>
        /// <param name="handle">Handle to remove from lock table</param>
        void Unlock(LockHandle handle);

        /// <summary>
        /// Unlocking against specific target system with defined lock type.
        /// Additionally unlocks all given dependent handles (each one will be handled like all other handle)
        /// </summary>
        /// <param name="handle">Handle to remove from lock table</param>
        /// <param name="dependentHandles">Additional dependend handles to lock</param>
        void Unlock(LockHandle handle, LockHandle[] dependentHandles);
    }
}
