using System;

namespace Valvavel.Core.Persistence.Exceptions
{
    /// <summary>The target of a lock is held by another owner.</summary>
    [Serializable]
    public class EntityLockedException : Exception
    {
        public EntityLockedException(string message, ILockHandle heldBy) : base(message)
        {
            HeldBy = heldBy;
        }

        /// <summary>The handle that holds the lock.</summary>
        public ILockHandle HeldBy { get; }
    }
}
