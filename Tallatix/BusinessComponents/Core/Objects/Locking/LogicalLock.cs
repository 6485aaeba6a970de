/*
 * An ILockable that carries one LockHandle built from the given name. It reports no dependent
 * handles, returning null rather than an empty array from GetDependendHandles.
 */
namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    /// <summary>
    /// simple logical lock
    /// </summary>
    public sealed class LogicalLock : ILockable
    {
        private readonly LockHandle _lockingHandle;

        public LogicalLock(string lockName)
        {
            _lockingHandle = new LockHandle(lockName);
        }

        #region ILockable Members

        LockHandle[] ILockable.GetDependendHandles()
        {
            return null;
        }

        LockHandle ILockable.GetLockingHandle()
        {
            return _lockingHandle;
        }

        #endregion
    }
}
