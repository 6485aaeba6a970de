/*
 * Declares the read-only proxy settings that COM clients read through late-bound IDispatch calls.
 * Mode and Port are exposed as plain int values rather than richer .NET types.
 */
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// Com representation of the proxy information.
    /// </summary>
    [ComVisible(true)]
    [Guid("FBBC5390-0AA0-4bbe-8A93-58903C560B93")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProxyInfoCom
    {
        bool UseSystemProxy { get; }

        int Mode { get; }

        string Address { get; }

        int Port { get; }

        bool NoLocal { get; }

        string Exclude { get; }
    }
}
