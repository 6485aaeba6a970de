using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Turns the integers of the platform's web services into the contract enums.
    /// </summary>
    public static class CloudConvert
    {
        public static AccountState ConvertToAccountState(int accountState)
        {
            return (AccountState)accountState;
        }

        public static UsageRequirements FlaggedConvertToUsageRequirements(int usageRequirements)
        {
            return (UsageRequirements)(usageRequirements & (int)(UsageRequirements.Subscription | UsageRequirements.AccountState));
        }

        public static UsagePeriod ConvertToUsagePeriod(int usagePeriod)
        {
            return Enum.IsDefined(typeof(UsagePeriod), usagePeriod) ? (UsagePeriod)usagePeriod : UsagePeriod.Invalid;
        }
    }
}
