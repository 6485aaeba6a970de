using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// Com wrapper for <see cref="Valvavel.ServiceCloud.Core.IServiceInfo"/>
    /// </summary>
    [ComVisible(true)]
    [Guid("95CDE05C-6817-4930-84B8-99F31FCDFF7A")]
    // com can not use only [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    // see http://support.microsoft.com/kb/828736/en-us
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServiceInfoCom
    {
        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.Id"/>
        /// </summary>
        string Id { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.Name"/>
        /// </summary>
        string Name { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.Description"/>
        /// </summary>
        string Description { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.DescriptionUrl"/>
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DescriptionUrl { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.Version"/>
        /// </summary>
        string Version { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.UsageRequirements"/>
        /// </summary>
        int UsageRequirements { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.RequiredAccountState"/>
        /// </summary>
        int RequiredAccountState { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IService.WebServiceUrl"/>
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string WebServiceUrl { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.AvailableFromDate"/>
        /// </summary>
        double AvailableFromDate { get; }

        /// <summary>
        /// The current date and time.
        /// </summary>
        DateTime TestDate { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.ExpirationDate"/>
        /// </summary>
        double ExpirationDate { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.AvailableUntilDate"/>
        /// </summary>
        double AvailableUntilDate { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.IntroductionPhaseUntilDate"/>
        /// </summary>
        double IntroductionPhaseUntilDate { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.CanUse"/>
        /// </summary>
        bool CanUse { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.StateDescription.Text"/>
        /// </summary>
        /// <value>State description</value>
        string StateDescription { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.IsSubscribed"/>
        /// </summary>
        bool IsSubscribed { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.UsagePeriod"/>
        /// </summary>
        int UsagePeriod { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.CostMode"/>
        /// </summary>
        /// <value>Cost mode</value>
        int CostMode { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.Url"/>
        /// </summary>
        /// <param name="iUrlType">Type of URL; see <see cref="Valvavel.ServiceCloud.Core.UrlType"/></param>
        /// <returns>URL of the specified type</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "i")]
        [SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")]
        string GetUrl(int iUrlType);

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.IsServiceUsable"/>
        /// </summary>
        /// <returns><c>true</c> if the service is usable; <c>false</c> otherwise..</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#")]
        bool IsServiceUsable();

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.UsagePrevention"/>
        /// </summary>
        int UsagePrevention { get; }

        /// <summary>
        /// see <see cref=" Valvavel.ServiceCloud.Core.IServiceInfo.MakeServiceUsable"/>
        /// </summary>
        bool MakeServiceUsable(IntPtr parentHandle);

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.HasIntroductionPhase"/>
        /// </summary>
        bool HasIntroductionPhase { get; }

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.IsServiceInIntroductionPhase"/>
        /// </summary>
        bool IsServiceInIntroductionPhase();

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.IsServiceAfterIntroductionPhase"/>
        /// </summary>
        bool IsServiceAfterIntroductionPhase();

        /// <summary>
        /// see <see cref="Valvavel.ServiceCloud.Core.IServiceInfo.IsServiceBeforeEndOfIntroductionPhase"/>
        /// </summary>
        /// <returns><c>true</c> if the service is available; <c>false</c> otherwise.</returns>
        bool IsServiceBeforeEndOfIntroductionPhase(
            int remainingDays);
    }
}
