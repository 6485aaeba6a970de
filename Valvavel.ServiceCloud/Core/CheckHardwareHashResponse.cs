using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Result of the desktop authentication's hardware check.
    /// </summary>
    public enum CheckHardwareHashResponse
    {
        NoHardwareIdSetForSerialNumber,
        IdenticalHardwareId,
        HardwareIdDoesNotMatch,
        Other
    }
}
