using System;

namespace Valvavel.Core.Persistence
{
    public enum EntityLockType
    {
        Unknown
    }

    /// <summary>What a lock is taken on (a name, an id and a type) and by whom (user and host).</summary>
    public interface ILockHandle
    {
        string TargetByString { get; }

        int? TargetById { get; }

        Enum LockType { get; }

        Enum LockReason { get; }

        string User { get; }

        string RemoteHost { get; }

        string LockText { get; }

        ILockHandle[] DependentHandles { get; }
    }

    public sealed class LockHandle : ILockHandle
    {
        public LockHandle(string targetByString, int? targetById, Enum lockType, Enum lockReason, string user,
            string remoteHost, string lockText, ILockHandle[] dependentHandles)
        {
            TargetByString = targetByString;
            TargetById = targetById;
            LockType = lockType;
            LockReason = lockReason;
            User = user;
            RemoteHost = remoteHost;
            LockText = lockText;
            DependentHandles = dependentHandles ?? new ILockHandle[0];
        }

        public string TargetByString { get; }

        public int? TargetById { get; }

        public Enum LockType { get; }

        public Enum LockReason { get; }

        public string User { get; }

        public string RemoteHost { get; }

        public string LockText { get; }

        public ILockHandle[] DependentHandles { get; }
    }

    /// <summary>Takes and releases locks; a target locked by one owner (user and host) can't be locked by another.</summary>
    public interface ILockManager
    {
        /// <summary>Locks the handle's target and its dependent handles' targets, all or none.</summary>
        void Lock(ILockHandle handle);

        void Unlock(ILockHandle handle);
    }
}
