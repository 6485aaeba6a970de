/*
 * Translates business-layer lock handles into the persistence layer's LockHandle and passes lock
 * and unlock requests to the ILockManager registered in PersistenceKernel.Instance. Each public
 * method checks its arguments and converts the main handle, plus any dependent handles, through
 * TransformHandle. It then calls the lock manager, which is looked up afresh on every call rather
 * than cached.
 */
using System;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Exceptions;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public class InProcEntityLockingManager : IEntityLockingManager
    {
        /// <summary>
        /// Throws InvalidOperationException when the kernel has no ILockManager service, so every
        /// Lock and Unlock call fails with that exception.
        /// </summary>
        private static ILockManager LockingManager
        {
            get
            {
                ILockManager lockManager = PersistenceKernel.Instance.GetService<ILockManager>();
                if (null == lockManager)
                {
                    throw new InvalidOperationException("No lock manager found in the persistence kernel");
                }
                return lockManager;
            }
        }

        public void Lock(LockHandle handle)
        {
            if (null == handle)
            {
                throw new ArgumentNullException("handle");
            }
            LockingManager.Lock(TransformHandle(handle));
        }

        public void Lock(LockHandle handle, LockHandle[] dependentHandles)
        {
            if (null == handle)
            {
                throw new ArgumentNullException("handle");
            }
            if (null == dependentHandles)
            {
                throw new ArgumentNullException("dependentHandles");
            }
            LockingManager.Lock(TransformHandle(handle, dependentHandles));
        }

        public void Unlock(LockHandle handle)
        {
            if (null == handle)
            {
                throw new ArgumentNullException("handle");
            }
            LockingManager.Unlock(TransformHandle(handle));
        }

        public void Unlock(LockHandle handle, LockHandle[] dependentHandles)
        {
            if (null == handle)
            {
                throw new ArgumentNullException("handle");
            }
            if (null == dependentHandles)
            {
                throw new ArgumentNullException("dependentHandles");
            }
            LockingManager.Unlock(TransformHandle(handle, dependentHandles));
        }

        /// <summary>
        /// Copies the target, reason, user, host and text fields one to one and passes null as the
        /// dependent handles. Only the lock type is remapped: a value of this namespace's
        /// EntityLockType equal to Unknown becomes the persistence layer's EntityLockType.Unknown.
        /// Any other enum value, including null, is passed through unchanged.
        /// </summary>
        private static Valvavel.Core.Persistence.LockHandle TransformHandle(LockHandle boHandle)
        {
            if (null == boHandle)
            {
                throw new ArgumentNullException("boHandle");
            }
            Enum lockType = boHandle.LockType;
            // The exact type comparison keeps the cast valid, because an enum of any other type
            // never reaches the cast to EntityLockType.
            if (lockType != null && lockType.GetType() == typeof(EntityLockType) &&
                (EntityLockType)lockType == EntityLockType.Unknown)
            {
                lockType = Valvavel.Core.Persistence.EntityLockType.Unknown;
            }

            return new Valvavel.Core.Persistence.LockHandle(boHandle.TargetByString, boHandle.TargetById, lockType,
                                                       boHandle.LockReason, boHandle.User, boHandle.RemoteHost,
                                                       boHandle.LockText, null);
        }

        /// <summary>
        /// Converts each dependent handle with the single-handle overload, so a null element throws
        /// ArgumentNullException named boHandle. An empty array yields an empty, non-null
        /// dependents array. The main handle's lock type is remapped the same way as in the
        /// single-handle overload.
        /// </summary>
        private static Valvavel.Core.Persistence.LockHandle TransformHandle(LockHandle boHandle,
                                                                       LockHandle[] dependentHandles)
        {
            if (null == boHandle)
            {
                throw new ArgumentNullException("boHandle");
            }
            if (null == dependentHandles)
            {
                throw new ArgumentNullException("dependentHandles");
            }
            ILockHandle[] hdmHandles = new ILockHandle[dependentHandles.Length];
            for (int i = 0; i < dependentHandles.Length; i++)
            {
                hdmHandles[i] = TransformHandle(dependentHandles[i]);
            }
            Enum lockType = boHandle.LockType;

            if (lockType != null && lockType.GetType() == typeof(EntityLockType) &&
                (EntityLockType)lockType == EntityLockType.Unknown)
            {
                lockType = Valvavel.Core.Persistence.EntityLockType.Unknown;
            }

            return new Valvavel.Core.Persistence.LockHandle(boHandle.TargetByString, boHandle.TargetById, lockType,
                                                       boHandle.LockReason, boHandle.User, boHandle.RemoteHost,
                                                       boHandle.LockText, hdmHandles);
        }
    }
}
