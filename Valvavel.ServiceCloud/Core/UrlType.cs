using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Kinds of URLs the platform and the service infos give; a service's registration and description pages also go by RegisterService and ShowService, the platform's account registration by RegisterBusinessPlatform.
    /// </summary>
    public enum UrlType
    {
        None,
        AccountRegistrationUrl,
        RegisterBusinessPlatform = AccountRegistrationUrl,
        AccountConfirmationUrl,
        AccountManagementUrl,
        PlatformMaintenanceUrl,
        ServiceCenterUrl,
        CoreOnlineHelpUrl,
        CoreFragmentFile,
        Description,
        ShowService = Description,
        Registration,
        RegisterService = Registration,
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
