/*
 * Builds a lock request straight from values the caller supplies. Every constructor funnels into
 * the seven-argument one, which creates a single LockHandle kept for the life of the instance; any
 * argument an overload leaves out becomes null. Through ILockable it exposes that handle and
 * returns null for dependent handles.
 */
using System;
namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public sealed class ManualLock : ILockable
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so repeated GetLockingHandle calls
        /// return the same object.
        /// </summary>
        private readonly LockHandle _lockingHandle;

        public ManualLock()
            : this(null, null, null, null, null, null, null) { }

        public ManualLock(string targetByString)
            : this(targetByString, null, null, null, null, null, null) { }

        public ManualLock(string targetByString, string user, string remoteHost, string lockText)
            : this(targetByString, null, null, null, user, remoteHost, lockText) { }

        public ManualLock(Enum lockType, Enum lockReason)
            : this(null, null, lockType, lockReason, null, null, null) { }

        public ManualLock(string targetByString, Enum lockType, Enum lockReason, string lockText)
            : this(targetByString, null, lockType, lockReason, null, null, lockText) { }

        public ManualLock(string targetByString, Enum lockType)
            : this(targetByString, null, lockType, null, null, null, null) { }

        /// <summary>
        /// The only shorter overload that targets by number: for example, 42 is lifted to an int?
        /// target id while the string target stays null.
        /// </summary>
        public ManualLock(int targetById, Enum lockType, Enum lockReason, string user, string remoteHost, string lockText)
            : this(null, targetById, lockType, lockReason, user, remoteHost, lockText) { }

        public ManualLock(string targetByString, int? targetById, Enum lockType, Enum lockReason, string user, string remoteHost, string lockText)
        {
            _lockingHandle = new LockHandle(targetByString, targetById, lockType, lockReason, user, remoteHost, lockText);
        }

        LockHandle[] ILockable.GetDependendHandles()
        {
            // Returns null rather than an empty array, so callers must check for null before
            // iterating.
            return null;
        }

        LockHandle ILockable.GetLockingHandle()
        {
            return _lockingHandle;
        }
    }
}
