using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Progress of an account creation.
    /// </summary>
    public enum AccountCreatingState
    {
        None,
        InProgress,
        CertificateMissing,
        Failed,
        LoggedIn
    }
}
