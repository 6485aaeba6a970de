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
        NotActivated = 4,
        InvalidDate = 8,
        InvalidSubscription = 16,
        /// <summary>The name the tax-id service (102) tests for what the service info (034) sets as InvalidSubscription: not ordered.</summary>
        NotSubscribed = InvalidSubscription,
        InvalidAccountState = 32,
        UnpermittedAccountState = 64,
        AnonymousAccount = 128
    }
}
