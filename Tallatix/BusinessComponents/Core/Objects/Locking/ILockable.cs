namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    /// <summary>
    /// Interface für ein-/ausschaltbares und "publizierbares" Locking des
    /// Entity-Objektes
    /// </summary>
    public interface ILockable
    {
        /// <summary>
        /// Returns the object's own lock handle plus handles for dependent entities, which can be
        /// passed to the two-argument Lock overload.
        /// </summary>
        LockHandle GetLockingHandle();
        LockHandle[] GetDependendHandles();
    }
}
