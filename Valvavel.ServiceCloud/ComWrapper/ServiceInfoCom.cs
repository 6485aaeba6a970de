using System;
using System.Runtime.InteropServices;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// A Com wrapper class for <see cref="IServiceInfo"/>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("5D4ADDB0-1170-41a6-B863-3BD0ABAF7622")]
    public class ServiceInfoCom : IServiceInfoCom
    {
        #region Private fields

        /// <summary>
        /// Null when built with the parameterless constructor, which COM activation uses; every
        /// member then throws NullReferenceException.
        /// </summary>
        private readonly IServiceInfo _serviceInfo;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceInfoCom"/> class.
        /// </summary>
        public ServiceInfoCom()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceInfoCom"/> class wrapping the given service info.
        /// </summary>
        /// <param name="serviceInfo">The service info to wrap.</param>
        public ServiceInfoCom(IServiceInfo serviceInfo)
        {
            _serviceInfo = serviceInfo;
        }

        #endregion

        #region IService Members

        /// <summary>
        /// See <see cref="IServiceInfo.AvailableFromDate"/>
        /// </summary>
        public double AvailableFromDate
        {
            // A missing start date becomes DateTime.MinValue, which ToOADate returns as 0, so COM
            // clients cannot tell "no date" from 30 December 1899.
            get { return _serviceInfo.AvailableFromDate.GetValueOrDefault().ToOADate(); }
        }

        /// <summary>
        /// The current date and time.
        /// </summary>
        public DateTime TestDate
        {
            // Reads the local clock on every access and ignores the wrapped service info.
            get { return DateTime.Now; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.AvailableUntilDate"/>
        /// </summary>
        public double AvailableUntilDate
        {
            // Dates are passed to COM as OLE Automation doubles: whole days since 30 December 1899
            // plus the time as a fraction, so noon on 1 January 1900 is 2.5.
            get { return _serviceInfo.AvailableUntilDate.ToOADate(); }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.CanUse"/>
        /// </summary>
        public bool CanUse
        {
            get { return _serviceInfo.CanUse; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.CostMode"/>
        /// </summary>
        /// <value>Cost mode</value>
        public int CostMode
        {
            // Enum values cross to COM as integers, so changing their numeric values breaks
            // existing clients.
            get { return (int)_serviceInfo.CostMode; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.Description"/>
        /// </summary>
        public string Description
        {
            get { return _serviceInfo.Description; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.DescriptionUrl"/>
        /// </summary>
        public string DescriptionUrl
        {
            // OriginalString returns the text exactly as the Uri was built, without normalisation.
            get { return _serviceInfo.DescriptionUrl.OriginalString; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.ExpirationDate"/>
        /// </summary>
        public double ExpirationDate
        {
            get { return _serviceInfo.ExpirationDate.ToOADate(); }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.IntroductionPhaseUntilDate"/>
        /// </summary>
        public bool HasIntroductionPhase
        {
            get { return _serviceInfo.HasIntroductionPhase; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.Id"/>
        /// </summary>
        public string Id
        {
            get { return _serviceInfo.Id; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.IntroductionPhaseUntilDate"/>
        /// </summary>
        public double IntroductionPhaseUntilDate
        {
            get { return _serviceInfo.IntroductionPhaseUntilDate.ToOADate(); }
        }

        /// <summary>
        /// Returns true if the service is marked as "service is available after introduction phase finished"
        /// </summary>
        /// <returns><c>true</c> if the service is marked as such; <c>false</c> otherwise.</returns>
        public bool IsServiceAfterIntroductionPhase()
        {
            return _serviceInfo.IsServiceAfterIntroductionPhase();
        }

        /// <summary>
        /// Returns true if the service is usable and the current date is before the end of the introduction phase minus the amount of days given.
        /// <para>If the service is not within the appropriate timespan, a message box is automatically shown.</para>
        /// </summary>
        /// <param name="remainingDays">Specifies whether the service should not be usable when closer to the end than the specified days.</param>
        /// <returns><c>true</c> if the service is before end of introduction phase; <c>false</c> otherwise.</returns>
        public bool IsServiceBeforeEndOfIntroductionPhase(int remainingDays)
        {
            return _serviceInfo.IsServiceBeforeEndOfIntroductionPhase(remainingDays);
        }

        /// <summary>
        /// Returns true if the service is marked as a special "introduction service", that means the current date is between From and Until date.
        /// </summary>
        /// <returns><c>true</c> if the service is an introduction service; <c>false</c> otherwise.</returns>
        public bool IsServiceInIntroductionPhase()
        {
            return _serviceInfo.IsServiceInIntroductionPhase();
        }

        /// <summary>
        /// Determines whether the service can be used.
        /// </summary>
        /// <returns><c>true</c> if the service is usable; <c>false</c> otherwise.</returns>
        public bool IsServiceUsable()
        {
            return _serviceInfo.IsServiceUsable();
        }

        /// <summary>
        /// See <see cref="IServiceInfo.IsSubscribed"/>
        /// </summary>
        public bool IsSubscribed
        {
            get { return _serviceInfo.IsSubscribed; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.MakeServiceUsable"/>
        /// </summary>
        public bool MakeServiceUsable(
            IntPtr parentHandle)
        {
            // The handle is passed through unchanged; the core decides how it is used as the
            // parent for any dialog.
            return _serviceInfo.MakeServiceUsable(parentHandle);
        }

        /// <summary>
        /// See <see cref="IServiceInfo.Name"/>
        /// </summary>
        public string Name
        {
            get { return _serviceInfo.Name; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.RequiredAccountState"/>
        /// </summary>
        public int RequiredAccountState
        {
            get { return (int)_serviceInfo.RequiredAccountState; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.StateDescription.Text"/>
        /// </summary>
        /// <value>State description</value>
        public string StateDescription
        {
            // Throws if StateDescription is null; only the text part reaches COM.
            get { return _serviceInfo.StateDescription.Text; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.Url"/>
        /// </summary>
        /// <param name="iUrlType">Type of URL; see <see cref="UrlType"/></param>
        /// <returns>URL of the specified type</returns>
        public string GetUrl(
            int iUrlType)
        {
            // The integer is cast to UrlType without range checking, so an undefined number is
            // passed on as is.
            Uri uri = _serviceInfo.Url[(UrlType)iUrlType];
            // A missing URL of that type gives null, which a COM client sees as an empty or null
            // string.
            return uri != null ? uri.OriginalString : null;
        }

        /// <summary>
        /// See <see cref="IServiceInfo.UsagePeriod"/>
        /// </summary>
        public int UsagePeriod
        {
            get { return (int)_serviceInfo.UsagePeriod; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.UsagePrevention"/>
        /// </summary>
        public int UsagePrevention
        {
            get { return (int)_serviceInfo.UsagePrevention; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.UsageRequirements"/>
        /// </summary>
        public int UsageRequirements
        {
            get { return (int)_serviceInfo.UsageRequirements; }
        }

        /// <summary>
        /// See <see cref="IServiceInfo.Version"/>
        /// </summary>
        public string Version
        {
            get { return _serviceInfo.Version; }
        }

        /// <summary>
        /// see <see cref="IServiceInfo.WebServiceUrl"/>
        /// </summary>
        public string WebServiceUrl
        {
            get { return _serviceInfo.WebServiceUrl.OriginalString; }
        }

        #endregion
    }
}
