using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Reason why a service can't be used.
    /// </summary>
    public enum UsagePrevention
    {
        None,
        ServiceWithoutSubscription,
        NotSubscribed,
        NotActivated,
        InvalidDate,
        InvalidSubscription,
        InvalidAccountState,
        UnpermittedAccountState,
        AnonymousAccount
    }
}
