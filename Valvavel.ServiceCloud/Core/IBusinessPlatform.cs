using System;
using System.Collections.ObjectModel;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The client of the service-cloud platform (<see cref="BusinessPlatform"/>, offline
    /// <see cref="BusinessPlatformMock"/>), got through <see cref="ServiceCloudKernel"/>.
    /// </summary>
    public interface IBusinessPlatform
    {
        Uri BasicCommandUrl { get; set; }

        Uri OpenSSOUrl { get; }

        IUrlInformation Url { get; }

        OnlineState OnlineState { get; }

        ILinkText OnlineStateText { get; }

        DateTime? AccountCreationDate { get; }

        string Version { get; }

        SessionToken SessionToken { get; }

        DateTime CurrentDate { get; }

        bool HasAccount { get; }

        AccountState AccountState { get; }

        bool IsConnected { get; }

        ProductInfo ProductInfo { get; }

        string ServiceInfoBufferFile { get; }

        void Init();

        void Connect();

        string GetValidSSOTokenString();

        bool CreateAccount(string serialNumber, string licenseKey, string productId9Digit, string version);

        SessionToken LogOn(Credentials credentials);

        SessionToken LogOnWithUser(string email, string password);

        string TryLogOn();

        void LogOff();

        void SetSSOToken(string token);

        object GetIDispatchService(string service);

        IService GetService(string serviceid);

        T GetService<T>() where T : class, IService;

        void RefreshProductInfo();

        ServiceCloudException ConvertToServiceCloudException(Exception exception);

        ServiceCloudException ConvertToServiceCloudException(string userMessage, string errorIdentifier, Exception ex, ServiceCloudExceptionData additionalData);

        bool TryResolveException(ServiceCloudException exception);

        OnlineState RefreshOnlineState();

        event EventHandler<OnlineStateDeterminedEventArgs> OnlineStateDetermined;

        IServiceInfoCollection RefreshServiceInfo();

        IServiceInfoCollection GetAvailableServices();

        ReadOnlyCollection<IServiceInfo> GetAvailableServices(bool forceRefresh);

        ReadOnlyCollection<IServiceInfo> GetAvailableServices(string product, string version, bool forceRefresh);

        void GetAvailableServicesAsync(bool forceRefresh);

        event EventHandler<GetAvailableServicesCompletedEventArgs> GetAvailableServicesCompleted;

        IServiceInfo GetServiceInfo(string serviceid);

        IServiceInfo GetServiceInfo(string serviceId, string product, string version);

        void GetServiceInfoAsync(string serviceId);

        event EventHandler<GetServiceInfoCompletedEventArgs> GetServiceInfoCompleted;

        IServiceInfo GetOfflineServiceInfo(string serviceId);

        bool IsServiceAvailable(string serviceId, string product, string version);

        void IsServiceAvailableAsync(string serviceId, string product, string version);

        DateTime UpdateDesktopInformation(string serialNumber, string hardwareHash, DateTime installationDate);

        CheckHardwareHashResponse CheckHardwareHashWithProductSerialNumber(string hardwareHash);

        DesktopClientInformation GetDesktopClientInformation(string serialNumber);

        void ShowUI(IntPtr parent, string serviceId, DialogType dialogType, bool modal);

        void ShowUI(IntPtr parent, string serviceId, DialogType dialogType);

        void OpenBusinessPortal(string url);

        void OpenBusinessPortal(Uri uri);

        void OpenBusinessPortal(Uri uri, string postData);
    }
}
