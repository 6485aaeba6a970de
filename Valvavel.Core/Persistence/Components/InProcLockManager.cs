using System;
using System.Collections.Generic;
using System.Linq;
using Valvavel.Core.Persistence.Exceptions;

namespace Valvavel.Core.Persistence.Components
{
    /// <summary>
    /// Locks held in this process. A target is its name, id and lock type; its owner the handle's user and host. The
    /// owner may lock a target again (each lock needs its unlock); any other owner gets <see cref="EntityLockedException"/>.
    /// </summary>
    public class InProcLockManager : ILockManager
    {
        private readonly Dictionary<string, Held> _held = new Dictionary<string, Held>();

        public void Lock(ILockHandle handle)
        {
            if (handle == null)
                throw new ArgumentNullException(nameof(handle));
            ILockHandle[] all = new[] { handle }.Concat(handle.DependentHandles).ToArray();
            lock (_held)
            {
                foreach (ILockHandle h in all)
                {
                    if (_held.TryGetValue(Target(h), out Held held) && Owner(held.Handle) != Owner(h))
                        throw new EntityLockedException(string.Format("'{0}' is locked by {1}.", Target(h), Owner(held.Handle)), held.Handle);
                }
                foreach (ILockHandle h in all)
                {
                    string target = Target(h);
                    if (_held.TryGetValue(target, out Held held))
                        held.Count++;
                    else
                        _held[target] = new Held { Handle = h, Count = 1 };
                }
            }
        }

        public void Unlock(ILockHandle handle)
        {
            if (handle == null)
                throw new ArgumentNullException(nameof(handle));
            lock (_held)
            {
                foreach (ILockHandle h in new[] { handle }.Concat(handle.DependentHandles))
                {
                    string target = Target(h);
                    if (_held.TryGetValue(target, out Held held) && Owner(held.Handle) == Owner(h) && --held.Count == 0)
                        _held.Remove(target);
                }
            }
        }

        private static string Target(ILockHandle h) =>
            h.TargetByString + "|" + h.TargetById + "|" + (h.LockType == null ? "" : h.LockType.GetType().FullName + "." + h.LockType);

        private static string Owner(ILockHandle h) => h.User + "@" + h.RemoteHost;

        private sealed class Held
        {
            public ILockHandle Handle;
            public int Count;
        }
    }
}
