using System;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    /// <summary>
    /// Handle that specifies the type of lock to forward to the
    /// <see cref="IEntityLockingManager"/>.
    /// </summary>
    public sealed class LockHandle
    {
        #region LockHandle Properties

        /// <summary>
        /// All fields are readonly and set only by the full constructor, so a handle cannot change
        /// after creation. Fields not passed stay null.
        /// </summary>
        private readonly Enum _lockReason;
        private readonly string _lockText;
        private readonly Enum _lockType;
        private readonly string _remoteHost;
        private readonly int? _targetById;
        private readonly string _targetByString;
        private readonly string _user;

        /// <summary>
        /// Reason for lock usage
        /// </summary>
        public Enum LockReason
        {
            get { return _lockReason; }
        }

        /// <summary>
        /// Additional informational text about the lock usage
        /// </summary>
        public string LockText
        {
            get { return _lockText; }
        }

        /// <summary>
        /// Type of lock
        /// </summary>
        public Enum LockType
        {
            get { return _lockType; }
        }

        /// <summary>
        /// Remote host, that uses the lock
        /// </summary>
        public string RemoteHost
        {
            get { return _remoteHost; }
        }

        /// <summary>
        /// Target system for locking - system id
        /// </summary>
        public int? TargetById
        {
            get { return _targetById; }
        }

        /// <summary>
        /// Target system for locking - system name
        /// </summary>
        public string TargetByString
        {
            get { return _targetByString; }
        }

        /// <summary>
        /// User, for whom does the locking occur
        /// </summary>
        public string User
        {
            get { return _user; }
        }

        #endregion

        #region LockHandle C(D)tor

        /// <summary>
        /// C(D)tor with default initialization of all properties
        /// </summary>
        public LockHandle() :
            this(null, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// C(D)tor with default initialization of all but TargetByString (use system name) property
        /// </summary>
        /// <param name="targetByString">Target system for locking</param>
        public LockHandle(string targetByString) :
            this(targetByString, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// C(D)tor with default initialization of all but TargetByString (use system name) property
        /// </summary>
        /// <param name="targetByString">Target system for locking</param>
        /// <param name="user">User, for whom does the locking occur</param>
        /// <param name="remoteHost">Remote host, that uses the lock</param>
        /// <param name="lockText">Additional informational text about the lock usage</param>
        public LockHandle(string targetByString, string user, string remoteHost, string lockText) :
            this(targetByString, null, null, null, user, remoteHost, lockText)
        {
        }

        /// <summary>
        /// C(D)tor with default initialization of all but LockType and LockReason properties
        /// </summary>
        /// <param name="lockType">Type of lock</param>
        /// <param name="lockReason">Reason for lock usage</param>
        public LockHandle(Enum lockType, Enum lockReason) :
            this(null, null, lockType, lockReason, null, null, null)
        {
        }

        /// <summary>
        /// C(D)tor with default initialization of all but LockType and LockReason properties
        /// </summary>
        /// <param name="targetByString">Target system for locking</param>
        /// <param name="lockType">Type of lock</param>
        /// <param name="lockReason">Reason for lock usage</param>
        /// <param name="lockText">Additional informational text about the lock usage</param>
        public LockHandle(string targetByString, Enum lockType, Enum lockReason, string lockText) :
            this(targetByString, null, lockType, lockReason, null, null, lockText)
        {
        }

        /// <summary>
        /// C(D)tor with default initialization of all but LockType, LockReason and (assuming TargetByString) TargetById properties.
        /// </summary>
        /// <param name="targetByString">Target system for locking</param>
        /// <param name="lockType">Type of lock</param>
        public LockHandle(string targetByString, Enum lockType) :
            this(targetByString, null, lockType, null, null, null, null)
        {
        }

        /// <summary>
        /// C(D)tor with default initialization of all but TargetById, but with TargetByString witch null vaule 
        /// <see cref="TargetByString"/> property.
        /// </summary>
        /// <param name="targetById">Target system (id number) for locking. The target system is
        /// specified by this number</param>
        /// <param name="lockType">Type of lock</param>
        /// <param name="lockReason">Reason for lock usage</param>
        /// <param name="user">User, for whom does the locking occur</param>
        /// <param name="remoteHost">Remote host, that uses the lock</param>
        /// <param name="lockText">Additional informational text about the lock usage</param>
        public LockHandle(int targetById, Enum lockType, Enum lockReason, string user, string remoteHost, string lockText) :
            this(null, targetById, lockType, lockReason, user, remoteHost, lockText)
        {
        }

        /// <summary>
        /// C(D)tor with explicit initialization of all properties
        /// </summary>
        /// <param name="targetByString">Target system for locking - system name</param>
        /// <param name="targetById">Target system for locking - system id</param>
        /// <param name="lockType">Type of lock</param>
        /// <param name="lockReason">Reason for lock usage</param>
        /// <param name="user">User, for whom does the locking occur</param>
        /// <param name="remoteHost">Remote host, that uses the lock</param>
        /// <param name="lockText">Additional informational text about the lock usage</param>
        public LockHandle(string targetByString, int? targetById, Enum lockType, Enum lockReason, string user, string remoteHost, string lockText)
        {
            // Every other constructor forwards here and passes null for the arguments it does not
            // take. Both target fields may therefore be null at the same time.
            _targetByString = targetByString;
            // TargetById is nullable so that "no numeric target" can be told apart from a real id
            // of 0.
            _targetById = targetById;
            _lockType = lockType;
            _lockReason = lockReason;
            _user = user;
            _remoteHost = remoteHost;
            _lockText = lockText;
        }

        #endregion

        #region LockHandle Methods

        /// <summary>
        /// Builds an entity lock from any object by using its string form as the target system
        /// name. For example, handle 42 gives TargetByString "42" with LockType EntityLock. User,
        /// host, reason, text and TargetById stay null.
        /// </summary>
        public static LockHandle CreateFromHandle(object handle)
        {
            // A null handle throws at once. This keeps a lock from being built with a null target
            // name.
            if (handle == null)
            {
                throw new ArgumentNullException("handle");
            }
            // Two handles whose ToString results are equal produce handles with equal
            // TargetByString values.
            return new LockHandle(handle.ToString(), EntityLockType.EntityLock);
        }

        /// <summary>
        /// Builds one handle per object, in the same order as the input.
        /// </summary>
        public static LockHandle[] CreateFromHandles(params object[] handles)
        {
            // An empty array is rejected with ArgumentNullException, the same exception used for a
            // null array.
            if (handles == null || handles.Length == 0)
            {
                throw new ArgumentNullException("handles", "Handle count must not be 0");
            }
            // The result array has the same length as the input, so result[i] always belongs to
            // handles[i].
            LockHandle[] result = new LockHandle[handles.Length];
            for (int i = 0; i < handles.Length; i++)
            {
                // A null element makes CreateFromHandle throw. The partly filled array is then
                // never returned.
                result[i] = CreateFromHandle(handles[i]);
            }
            return result;
        }
        #endregion
    }
}
