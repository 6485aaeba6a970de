namespace Valvavel.ServiceCloud.ServiceBase
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Valvavel.Core.Diagnostics.Logging;

    using Valvavel.ServiceCloud.Core;
    using Valvavel.ServiceCloud.ServiceBase.ServiceBaseMessageDialog;

    /// <summary>
    /// ServiceBase and base implementation to integrate a service into the <see cref="IBusinessPlatform"/>.
    /// </summary>
    public class ServiceBase : IServiceBase, IService, IDisposable
    {
        /// <summary>
        /// The IP is the interface between the current service and the hosting system.
        /// </summary>
        private static IBusinessPlatform _businessPlatform;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private ServiceBaseMessageDialog.MessageDialog _messageDialog;

        /// <summary>
        /// Owner window for the message dialog, the platform dialogs and the internet options. Each
        /// ServicePreconditionHandling call overwrites it, and the parameterless overload sets it
        /// to IntPtr.Zero.
        /// </summary>
        private nint _currentParentHandel = IntPtr.Zero;

        /// <summary>
        /// Gets the service message dialog.
        /// </summary>
        /// <value>The service message dialog.</value>
        private ServiceBaseMessageDialog.MessageDialog MessageDialog
        {
            get
            {
                // The dialog is created once and reused across calls, so each handler is attached
                // only once. The help icon and the description link share one handler.
                if (_messageDialog == null)
                {
                    _messageDialog = new MessageDialog();
                    _messageDialog.ShowServiceDescriptionEvent += ShowSrvcDescrModalAndRefreshSiOnClose;
                    _messageDialog.OfflineHandelRequestEvent += HandleOfflineState;
                    _messageDialog.InternetOptionDisplayEvent += ShowInternetOptions;
                    _messageDialog.HelpIconClickedEvent += ShowSrvcDescrModalAndRefreshSiOnClose;
                }

                return _messageDialog;
            }
        }

        /// <summary>
        /// ServiceBase implements IService.
        /// </summary>
        /// <param name="serviceId">The unique identifier of the service.</param>
        /// <param name="parentHandel"></param>
        public ServiceBase(string serviceId, nint parentHandel)
            : this(serviceId)
        {
            _currentParentHandel = parentHandel;
        }

        /// <summary>
        /// ServiceBase implements IService.
        /// </summary>
        /// <param name="serviceId">The unique identifier of the service.</param>
        public ServiceBase(string serviceId)
        {
            Id = serviceId;
            ServiceInfo = null;
            Logger.Info(string.Format(CultureInfo.InvariantCulture, "Initialize service ID:{0}", Id));
        }

        /// <summary>
        /// Gets the ServiceInfo of the service.
        /// </summary>
        /// <value>The service info.</value>
        public IServiceInfo ServiceInfo { get; private set; }

        /// <summary>
        /// Gets the service identifier.
        /// </summary>
        /// <value>The service identifier.</value>
        public string Id { get; private set; }

        /// <summary>
        /// Gets or sets the business platform.
        /// </summary>
        /// <value>The business platform.</value>
        public IBusinessPlatform BusinessPlatform
        {
            get
            {
                // The field is static, so every instance shares one platform, and the setter
                // changes it for all of them. A null value falls back to the kernel's platform on
                // the next read.
                if (_businessPlatform == null)
                {
                    _businessPlatform = ServiceCloudKernel.BusinessPlatform;
                }

                return _businessPlatform;
            }

            set
            {
                _businessPlatform = value;
            }
        }

        /// <summary>
        /// Gets the current service use mode.
        /// </summary>
        /// <value>The service use mode.</value>
        public UsagePeriod ServiceUseMode
        {
            get
            {
                // Reports Invalid unless info exists and is both CanUse and IsSubscribed, whatever
                // UsagePeriod the info carries.
                return ServiceInfoCanUse(ServiceInfo) ? ServiceInfo.UsagePeriod : UsagePeriod.Invalid;
            }
        }

        /// <summary>
        /// Gets the status text box.
        /// </summary>
        /// <value>The status text box.</value>
        public ILinkText StatusText
        {
            get
            {
                return (ServiceInfo != null && ServiceInfo.StateDescription != null) ? ServiceInfo.StateDescription : null;
            }
        }

        /// <summary>
        /// This method is a synchronous operation that uses the existing service resolution information.
        /// </summary>
        /// <returns>ServicePreconditionHandlingResult, transports the UsagePeriod of the service and you can ask for terms of operation and other information.</returns>
        public ServicePreconditionHandlingResult ServicePreconditionHandlingSilent()
        {
            try
            {
                // Cleared first so that a failed or unmatched lookup never leaves info from an
                // earlier check behind.
                ServiceInfo = null;
                Logger.Info("GetAvailableServices started");

                var serviceInfoCollection = BusinessPlatform.GetAvailableServices(true);
                if (serviceInfoCollection != null)
                {
                    // The first entry with a matching Id wins. With no match, ServiceInfo stays
                    // null, so the result is Failed/Invalid and its Message is null.
                    foreach (var serviceInfo in serviceInfoCollection.Where(item => item.Id == Id))
                    {
                        ServiceInfo = serviceInfo;
                        break;
                    }
                }

                return CreatePreconditionHandlingResult();
            }
            catch (ServiceCloudException ex)
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "GetAvailableServices exception caught {0}", ex.Message));
                ServiceInfo = null;

                string messageText;

                // Only ServiceCloudException is turned into a Failed result. Any other exception
                // reaches the caller.
                if (ex.ErrorIdentifierEnumeration == ErrorCode.NotConnectedToNetwork)
                {
                    messageText = "Der Service erfordert eine bestehende Internetverbindung.";
                }
                else
                {
                    messageText = "Die Service-Information konnte nicht ermittelt werden (Server nicht erreichbar).";
                }

                return new ServicePreconditionHandlingResult
                    {
                        Result = OperationResult.Failed,
                        UsagePeriod = UsagePeriod.Invalid,
                        Message = messageText
                    };
            }
        }

        /// <summary>
        /// The main method always has to be called before the actual service operation.
        /// </summary>
        /// <returns>UsagePeriod,to decide how the service can be used.</returns>
        public UsagePeriod ServicePreconditionHandling()
        {
            return ServicePreconditionHandling(IntPtr.Zero);
        }

        /// <summary>
        /// The main method always has to be called before the actual service operation.
        /// </summary>
        /// <returns>UsagePeriod,to decide how the service can be used.</returns>
        public UsagePeriod ServicePreconditionHandling(nint parentHandel)
        {
            // Stored so that later dialog events (offline retry, description, internet options)
            // use the same owner.
            _currentParentHandel = parentHandel;
            ServiceInfo = null;

            // The request starts before the dialog is shown. The return value is read only after
            // ShowDialog returns, so it reflects what the completion handler stored.
            GetAvailableServicesAsync();
            MessageDialog.ShowDialog(_currentParentHandel);

            return ServiceUseMode;
        }

        /// <summary>
        /// Determine if the service can be used according to the given service info type.
        /// </summary>
        /// <param name="serviceInfo">The service info.</param>
        private static bool ServiceInfoCanUse(IServiceInfo serviceInfo)
        {
            return serviceInfo != null && serviceInfo.CanUse && serviceInfo.IsSubscribed;
        }

        /// <summary>
        /// Gets the available services async.
        /// </summary>
        private void GetAvailableServicesAsync()
        {
            // Removing first keeps exactly one subscription when this runs again from the
            // description or offline retry. Removing a handler that is not attached does nothing.
            BusinessPlatform.GetAvailableServicesCompleted -= GetAvailableServicesCompleted;
            BusinessPlatform.GetAvailableServicesCompleted += GetAvailableServicesCompleted;

            try
            {
                Logger.Info("GetAvailableServicesAsync started");

                // Shows the waiting content. On retries ServiceInfo may still hold the previous
                // result here.
                MessageDialog.RefreshDialogContent(ServiceInfo, MessageType.RequestServiceInfo);

                BusinessPlatform.GetAvailableServicesAsync(true);
            }
            catch (ServiceCloudException ex)
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "GetAvailableServicesAsync exception caught {0}", ex.Message));
                // A synchronous failure is treated like "service not found". The handler is
                // detached so a later completion cannot run it a second time.
                BusinessPlatform.GetAvailableServicesCompleted -= GetAvailableServicesCompleted;
                HandleServiceInfoCollection(null);
            }
        }

        /// <summary>
        /// Receives and handels the check of <see cref="IBusinessPlatform" /> response.
        ///
        /// Check if the service exists in the received service infos
        ///  -> If it exists, the dialog is refreshed or hidden depending on the entitlement to use the service
        /// -> If it does not exist, the message interface of the UI is updated and displayed
        /// </summary>
        private void GetAvailableServicesCompleted(object sender, GetAvailableServicesCompletedEventArgs e)
        {
            // One-shot subscription: every request attaches the handler again.
            BusinessPlatform.GetAvailableServicesCompleted -= GetAvailableServicesCompleted;

            Logger.Info("GetAvailableServicesCompleted starts GetServiceInfoAsync");

            if (e.Succeeded)
            {
                HandleServiceInfoCollection(e.ServiceInfos);
            }
            else
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "An error occured in GetAvailableServicesCompleted (serviceId={0}): {1}", Id, e.Error != null ? e.Error.Message : null));

                // A network outage goes to the platform's offline dialog. Any other error, or a
                // null Error, shows connection-failed content in this dialog.
                if (e.Error != null && e.Error.ErrorIdentifierEnumeration == ErrorCode.NotConnectedToNetwork)
                {
                    BusinessPlatform.ShowUI(_currentParentHandel, Id, DialogType.OfflineDialog);
                }
                else
                {
                    MessageDialog.RefreshDialogContent(null, MessageType.BusinessPlatformConnectionFailed);
                }
            }
        }

        private void HandleServiceInfoCollection(IEnumerable<IServiceInfo> collection)
        {
            ServiceInfo = null;

            if (collection != null)
            {
                foreach (var serviceInfo in collection)
                {
                    if (serviceInfo.Id == Id)
                    {
                        ServiceInfo = serviceInfo;
                        break;
                    }
                }
            }

            // Not found: the platform's online state is refreshed and the dialog shows
            // ServiceInfoReceived with null info.
            if (ServiceInfo == null)
            {
                BusinessPlatform.RefreshOnlineState();
                MessageDialog.RefreshDialogContent(ServiceInfo, MessageType.ServiceInfoReceived);
                return;
            }

            // The dialog stays open for unusable or Trial services so the user can act on them.
            // Any other usable period, such as Productive or Test, closes it.
            if (!ServiceInfoCanUse(ServiceInfo) || ServiceInfo.UsagePeriod == UsagePeriod.Trial)
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "GetServiceInfoCompleted ({0}) refreshes DialogContent", Id));
                MessageDialog.RefreshDialogContent(ServiceInfo, MessageType.ServiceInfoReceived);
            }
            else
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "GetServiceInfoCompleted ({0}) Hides dialog", Id));
                MessageDialog.HideDialog();
            }
        }

        /// <summary>
        /// Create the ServicePreconditionHandlingResult.
        /// </summary>
        /// <returns>ServicePreconditionHandlingResult.</returns>
        private ServicePreconditionHandlingResult CreatePreconditionHandlingResult()
        {
            // Productive/Test map to Succeeded. Trial, MigrationToProductive and
            // ProductiveWithTerminationNotice map to TrialOperating. Everything else maps to
            // Failed, including an unsubscribed Productive service, because ServiceUseMode reports
            // it as Invalid.
            var usagePeriod = ServiceUseMode;
            OperationResult operationResult;

            switch (usagePeriod)
            {
                case UsagePeriod.Productive:
                case UsagePeriod.Test:
                    {
                        operationResult = OperationResult.Succeeded;
                        break;
                    }

                case UsagePeriod.Trial:
                case UsagePeriod.MigrationToProductive:
                case UsagePeriod.ProductiveWithTerminationNotice:
                    {
                        operationResult = OperationResult.TrialOperating;
                        break;
                    }

                default:
                    {
                        operationResult = OperationResult.Failed;
                        break;
                    }
            }

            return new ServicePreconditionHandlingResult
            {
                UsagePeriod = usagePeriod,
                Result = operationResult,
                Message = StatusText != null ? StatusText.Text : null
            };
        }

        /// <summary>
        /// The service info is fetched again after the description UI returns, even if ShowUI
        /// threw. Only ServiceCloudException and ArgumentException are caught here.
        /// </summary>
        private void ShowSrvcDescrModalAndRefreshSiOnClose(object sender, EventArgs e)
        {
            try
            {
                BusinessPlatform.ShowUI(_currentParentHandel, Id, DialogType.ServiceDescription, true);
            }
            catch (ServiceCloudException ex)
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "ServiceCloudException exception caught {0}", ex.Message));
            }
            catch (ArgumentException ex)
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "ArgumentException exception caught {0}", ex.Message));
            }

            GetAvailableServicesAsync();
        }

        private void HandleOfflineState(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous connection attempt. Only Online retries the
            // lookup; any other state shows offline-failed content.
            MessageDialog.UseWaitCursor = true;

            var checkResult = Valvavel.ServiceCloud.Core.Environment.OpenInternetConnection();

            MessageDialog.UseWaitCursor = false;

            if (checkResult == OnlineState.Online)
            {
                GetAvailableServicesAsync();
            }
            else
            {
                MessageDialog.RefreshDialogContent(null, MessageType.ComputerOfflineFailed);
            }
        }

        private void ShowInternetOptions(object sender, EventArgs e)
        {
            Valvavel.ServiceCloud.Core.Environment.ShowConfigurationDialog(_currentParentHandel);
        }

        #region IDisposale

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose touches the dialog. The finalizer path does nothing,
            // because the dialog is a managed object.
            if (disposing && _messageDialog != null && !_messageDialog.IsDisposed)
            {
                _messageDialog.ShowServiceDescriptionEvent -= ShowSrvcDescrModalAndRefreshSiOnClose;
                _messageDialog.OfflineHandelRequestEvent -= HandleOfflineState;
                _messageDialog.InternetOptionDisplayEvent -= ShowInternetOptions;
                _messageDialog.HelpIconClickedEvent -= ShowSrvcDescrModalAndRefreshSiOnClose;
                _messageDialog.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer has nothing left to do once Dispose(true) has run.
            GC.SuppressFinalize(this);
        }

        ~ServiceBase()
        {
            Dispose(false);
        }

        #endregion
    }
}
