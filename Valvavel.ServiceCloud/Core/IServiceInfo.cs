using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What the platform knows about one service (see <see cref="ServiceInfo"/>).
    /// </summary>
    public interface IServiceInfo
    {
        string Id { get; }

        string Name { get; }

        string Description { get; }

        Uri DescriptionUrl { get; }

        string Version { get; }

        UsageRequirements UsageRequirements { get; }

        AccountState RequiredAccountState { get; }

        Uri WebServiceUrl { get; }

        bool CanUse { get; }

        DateTime? AvailableFromDate { get; }

        DateTime ExpirationDate { get; }

        DateTime AvailableUntilDate { get; }

        bool HasIntroductionPhase { get; }

        DateTime IntroductionPhaseUntilDate { get; }

        CostMode CostMode { get; }

        ILinkText StateDescription { get; }

        UsagePeriod UsagePeriod { get; }

        bool IsSubscribed { get; }

        IUrlInformation Url { get; }

        UsagePrevention UsagePrevention { get; }

        DateTime ReceivedTimestamp { get; }

        DateTime InvalidationDate { get; }

        bool IsServiceUsable();

        bool MakeServiceUsable(IntPtr parentHandle);

        bool IsServiceInIntroductionPhase();

        bool IsServiceAfterIntroductionPhase();

        bool IsServiceBeforeEndOfIntroductionPhase(int remainingDays);
    }
}
