namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    /// <summary>
    /// Unlocking option for dependend lock handles
    /// </summary>
    public enum UnlockOption
    {
        /// <summary>
        /// Lock taken on dependend handles before is retained (and only the lock on handle it self is released)
        /// </summary>
        KeepLocks = 0,

        /// <summary>
        /// Also releases all locks of all specified dependend handles (on their own, like release of lock on handle during unlock)
        /// </summary>
        DiscardLocks = 1,

        /// <summary>
        /// Same as DiscardLocks.
        /// </summary>
        UnLock = DiscardLocks
    }
}
