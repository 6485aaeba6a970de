using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// State of a service for the COM facade.
    /// </summary>
    public enum ServiceState
    {
        NotAvailable,
        Available,
        Subscribed
    }
}
