using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What a service needs before it can be used.
    /// </summary>
    [Flags]
    public enum UsageRequirements
    {
        None = 0,
        Subscription = 1,
        AccountState = 2
    }
}
