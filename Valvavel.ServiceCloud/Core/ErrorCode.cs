using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Error identifiers of ServiceCloudException.
    /// </summary>
    public enum ErrorCode
    {
        Undefined,
        Unknown,
        UnknownError,
        AccountCreationFailed,
        BadHashValue,
        BusinessPlatformNotConnected,
        ConnectFailure,
        ExAccountWebservice,
        ExAccountWrongLogin,
        ExAccountWrongProduct,
        ExApiAccountNotPersonalized,
        ExApiAccountNotPersonalizedLevel1,
        ExApiAccountNotPersonalizedLevel2,
        ExApiAccountNotPersonalizedLevel3,
        ExApiAccountNotPersonalizedLevel4,
        ExApiServerNotReachable,
        ExApiTimeOut,
        ExPlatformAccountCreation,
        ExPlatformCertificate,
        ExPlatformCertificateExpired,
        ExPlatformCertificateNotFound,
        ExPlatformMissingParameter,
        ExPlatformServiceNotSubscribed,
        GenericWebAccessError,
        GetAvailableServicesError,
        InconsistentData,
        InvalidProgramState,
        IsTokenValidError,
        LogOffError,
        LogOnError,
        NoLoginSessionFound,
        NotConnectedToNetwork,
        NotLoggedIn,
        Offline,
        ServerNotReachable,
        ServiceExpired,
        ServiceGracePeriod,
        ServiceInfoNotFound,
        ServiceNoAccount,
        ServicePagePlatformError,
        TallatixMetaFatalIdNotSet,
        Timeout,
        UnknownServiceInfoId
    }
}
