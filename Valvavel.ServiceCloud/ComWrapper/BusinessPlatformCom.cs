using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Tallatix.Common.Exceptions.Presentation;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// A Com wrapper for (<see cref="Valvavel.ServiceCloud.Core.IBusinessPlatform"/>.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9EEEA34A-691A-4c76-AD17-76DB9600018F")]
    public class BusinessPlatformCom : IBusinessPlatformCom
    {
        #region Fields

        /// <summary>
        /// One logger shared by all instances of the class.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Created on first access and then reused for the lifetime of this instance.
        /// </summary>
        private ProductInfoCom _productInfoCom;

        #endregion

        #region IBusinessPlatformCom Members

        /// <summary>
        /// Using this wrapper there's confusion between com objects and encapsulated .NET objects
        /// Therefore we start a new method with this Com wrapper method and use the .NET object
        /// kernel-internally.
        /// </summary>
        /// <param name="serviceId">Id of the service</param>
        public IService GetService(string serviceId)
        {
            // Returns the core service object directly rather than a COM wrapper.
            return ServiceCloudKernel.BusinessPlatform.GetService(serviceId);
        }

        /// <summary>
        /// Returns the service info for the specified service.
        /// </summary>
        /// <param name="serviceId">Id of the service</param>
        public IServiceInfoCom GetServiceInfo(string serviceId)
        {
            try
            {
                // Passing true requests the available services from the platform; only
                // ServiceCloudException is swallowed, any other exception reaches the COM caller.
                var services = ServiceCloudKernel.BusinessPlatform.GetAvailableServices(true);
                // Ids are compared with ordinal, case-sensitive string equality; with duplicate
                // ids the first match wins.
                var serviceInfos = services.Where(x => x.Id == serviceId);
                var serviceInfo = serviceInfos.FirstOrDefault();

                if (serviceInfo != null)
                {
                    return new ServiceInfoCom(serviceInfo);
                }
            }
            catch (ServiceCloudException)
            {
            }
            // Null means either no matching service or a platform error; the caller cannot tell
            // the two apart.
            return null;
        }

        /// <summary>
        /// Returns the offline service info for the specified service.
        /// </summary>
        /// <param name="serviceId">Id of the service</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public IServiceInfoCom GetOfflineServiceInfo(string serviceId)
        {
            try
            {
                // Unlike GetServiceInfo, every exception is caught and logged, so this method only
                // ever returns a wrapper or null.
                var serviceInfo = ServiceCloudKernel.BusinessPlatform.GetOfflineServiceInfo(serviceId);

                if (serviceInfo != null)
                {
                    return new ServiceInfoCom(serviceInfo);
                }
            }
            catch (Exception e)
            {
                Logger.Error(string.Format(
                                 CultureInfo.CurrentCulture,
                                 "Exception while attempting to read offline serviceinfo for service {0} \r\n{1}\r\n{2}\r\n{3}",
                                 serviceId,
                                 e.Message,
                                 e.GetType(),
                                 e.StackTrace
                                 ));
                // try to not bother any clients
            }
            return null;
        }

        /// <summary>
        /// Opens a portal page on Tallatix Business Portal.
        /// </summary>
        /// <param name="uri">The URI - must be a Tallatix Business Portal URI and must have the business portals URI signature!</param>
        public void OpenBusinessPortal(
            string uri)
        {
            // Throws UriFormatException for a null or malformed string; no validation happens
            // before the call.
            ServiceCloudKernel.BusinessPlatform.OpenBusinessPortal(new Uri(uri));
        }

        /// <summary>
        /// Shows the UI of the given service.
        /// </summary>
        /// <param name="serviceId">The ID of the service to show.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void ShowUI(string serviceId, int dialogType, bool modal)
        {
            try
            {
                // A zero handle means the dialog has no owner window; the integer dialog type is
                // cast without range checking.
                ServiceCloudKernel.BusinessPlatform.ShowUI(new IntPtr(0), serviceId, (DialogType)dialogType, modal);
            }
            catch (Exception e)
            {
                // Exceptions are shown in a dialog instead of being thrown to the COM caller, so
                // the call simply returns on failure.
                ExceptionDialogs.ShowExceptionToDeveloper(e);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the platform is connected.
        /// </summary>
        public bool IsConnected
        {
            get { return ServiceCloudKernel.BusinessPlatform.IsConnected; }
        }

        /// <summary>
        /// The current online state.
        /// </summary>
        public int OnlineState
        {
            get { return (int)ServiceCloudKernel.BusinessPlatform.OnlineState; }
        }

        /// <summary>
        /// Refreshes and returns the online state.
        /// </summary>
        public int RefreshOnlineState()
        {
            return (int)ServiceCloudKernel.BusinessPlatform.RefreshOnlineState();
        }

        /// <summary>
        /// The current session token, or <c>null</c> if there is none.
        /// </summary>
        public string SessionToken
        {
            get
            {
                // The token is read twice; if it changes between reads, the returned value may
                // come from a different token than the one checked.
                return ServiceCloudKernel.BusinessPlatform.SessionToken == null ? null : ServiceCloudKernel.BusinessPlatform.SessionToken.Value;
            }
        }

        /// <summary>
        /// Gets the valid sso token string.
        /// </summary>
        /// <returns>A valid SSO token formatted as string.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1705:LongAcronymsShouldBePascalCased", MessageId = "Member")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public string GetValidSSOTokenString()
        {
            try
            {
                return ServiceCloudKernel.BusinessPlatform.GetValidSSOTokenString();
            }
            catch (Exception e)
            {
                // On failure the error is shown and null is returned, so callers must handle a
                // null token.
                ExceptionDialogs.ShowExceptionToDeveloper(e);
                return null;
            }
        }

        /// <summary>
        /// The product info.
        /// </summary>
        public IProductInfoCom ProductInfo
        {
            get
            {
                if (_productInfoCom == null)
                {
                    // Cached after the first read; later changes to the platform product info are
                    // not picked up by this instance.
                    _productInfoCom = new ProductInfoCom(ServiceCloudKernel.BusinessPlatform.ProductInfo);
                }
                return _productInfoCom;
            }
        }


        /// <summary>
        /// Gets the object containing the current proxy information.
        /// </summary>
        /// <returns><see cref="Valvavel.ServiceCloud.Core.ProxyInfo"/> object</returns>
        public IProxyInfoCom ProxyInfo
        {
            // A new ProxyInfoCom is created on every read, so the settings are current each time.
            get { return Core.ProxyInfo.GetProxyInfo<ProxyInfoCom>(); }
        }

        /// <summary>
        /// The service info buffer file.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string ServiceInfoBufferFile
        {
            get { return ServiceCloudKernel.BusinessPlatform.ServiceInfoBufferFile; }
        }

        /// <summary>
        /// The current account state.
        /// </summary>
        public int AccountState
        {
            get { return (int)ServiceCloudKernel.BusinessPlatform.AccountState; }
        }

        /// <summary>
        /// Returns a value indicating the state of a service info.
        /// </summary>
        /// <param name="serviceId">Id of the service</param>
        public int GetServiceInfoState(string serviceId)
        {
            // Uses the offline info only, so this never needs a connection and never throws.
            var serviceInfo = GetOfflineServiceInfo(serviceId);
            if (serviceInfo == null)
            {
                return (int)ServiceState.NotAvailable;
            }
            // Subscribed is checked first, so a service that is both subscribed and usable reports
            // Subscribed; the documented numbers are 0, 1 and 2.
            if (serviceInfo.IsSubscribed) return (int)ServiceState.Subscribed;
            if (serviceInfo.CanUse) return (int)ServiceState.Available;

            return (int)ServiceState.NotAvailable;
        }
        #endregion

    }
}
