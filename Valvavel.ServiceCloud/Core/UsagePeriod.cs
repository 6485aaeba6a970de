using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Period of use a service is in.
    /// </summary>
    public enum UsagePeriod
    {
        None,
        Invalid,
        Test,
        Trial,
        IntroductionPhase,
        Subscription,
        GracePeriod,
        Expired,
        Productive,
        ProductiveWithTerminationNotice,
        MigrationToProductive,
        Days0,
        Days30,
        Days90,
        Days180
    }
}
