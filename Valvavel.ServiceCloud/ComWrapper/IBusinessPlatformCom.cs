using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// com representation for <see cref="IBusinessPlatform"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("9FE34EF1-A7A0-4cea-81F5-291076855464")]
    public interface IBusinessPlatformCom
    {
        /// <summary>
        /// see <see cref="IBusinessPlatform.GetService"/>
        /// </summary>
        IService GetService(string serviceId);

        /// <summary>
        /// see <see cref="IBusinessPlatform.AccountState"/>
        /// </summary>
        int AccountState { get; }

        /// <summary>
        /// see <see cref="IBusinessPlatform.ServiceInfoBufferFile "/>
        /// </summary>
        string ServiceInfoBufferFile { get; }

        /// <summary>
        /// see <see cref=" IBusinessPlatform.GetOfflineServiceInfo"/>
        /// </summary>
        IServiceInfoCom GetOfflineServiceInfo(string serviceId);

        /// <summary>
        /// see <see cref="IBusinessPlatform.GetServiceInfo"/>
        /// </summary>
        IServiceInfoCom GetServiceInfo(string serviceId);

        /// <summary>
        /// Opens a portal page on Tallatix Business Portal.
        /// </summary>
        /// <param name="uri">The URI - must be a Tallatix Business Portal URI and must have the business portals URI signature!</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#", Justification = "It's a string because of Com and Silverlight communication")]
        void OpenBusinessPortal(string uri);

        /// <summary>
        /// Shows the UI of the given service.
        /// </summary>
        /// <param name="serviceId">The ID of the service to show.</param>
        void ShowUI(string serviceId, int dialogType, bool modal);

        /// <summary>
        /// See <see cref="IBusinessPlatform.IsConnected"/>
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// see <see cref="IBusinessPlatform.OnlineState"/>
        /// </summary>
        int OnlineState { get; }

        /// <summary>
        /// see <see cref="IBusinessPlatform.RefreshOnlineState"/>
        /// </summary>
        int RefreshOnlineState();

        /// <summary>
        /// see <see cref="IBusinessPlatform.SessionToken"/>
        /// </summary>
        string SessionToken { get; }

        /// <summary>
        /// see <see cref="IBusinessPlatform.GetValidSSOTokenString"/>
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1705:LongAcronymsShouldBePascalCased", MessageId = "Member")]
        string GetValidSSOTokenString();

        /// <summary>
        /// see <see cref="IBusinessPlatform.ProductInfo"/>
        /// </summary>
        IProductInfoCom ProductInfo { get; }

        /// <summary>
        /// see <see cref="IBusinessPlatform.ProxyInfo"/>
        /// </summary>
        IProxyInfoCom ProxyInfo { get; }

        /// <summary>
        /// Returns ServiceInfoState for the service referenced by its Id.
        /// This function is required for UWP, where numeric communication with the client app is faster and easier to handle than returning complex string messages.
        /// </summary>
        /// <param name="serviceId">Id of the service</param>
        /// <returns>0 = NotAvailable, 1 = Available, 2 = Subscribed</returns>
        int GetServiceInfoState(string serviceId);
    }
}
