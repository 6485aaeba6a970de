using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Kinds of URLs the platform and the service infos give.
    /// </summary>
    public enum UrlType
    {
        None,
        AccountRegistrationUrl,
        AccountConfirmationUrl,
        AccountManagementUrl,
        PlatformMaintenanceUrl,
        ServiceCenterUrl,
        CoreOnlineHelpUrl,
        CoreFragmentFile,
        Description,
        ShowService,
        RegisterService,
        Registration,
        RegisterBusinessPlatform,
        AlreadyRegistered,
        OutOfService,
        OutOfHere,
        ServiceUsageUrl,
        ServicesCenter,
        ServiceFragmentUrl,
        WebService,
        RecommendationUrl,
        EcpOnline,
        EcpOffline,
        EcpOfflineMessage
    }
}
