using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Reasons why a service can't be used; they combine (the service info sets one bit per reason).
    /// </summary>
    [Flags]
    public enum UsagePrevention
    {
        None = 0,
        ServiceWithoutSubscription = 1,
        NotSubscribed = 2,
        NotActivated = 4,
        InvalidDate = 8,
        InvalidSubscription = 16,
        InvalidAccountState = 32,
        UnpermittedAccountState = 64,
        AnonymousAccount = 128
    }
}
