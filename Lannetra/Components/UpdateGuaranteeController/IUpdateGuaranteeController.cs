using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.UpdateGuaranteeController {
    /// <summary>
    /// Defines the controller interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("2E859D61-19E1-44D2-9A89-567CBBE906DA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUpdateGuaranteeController {
        /// <summary>
        /// Command to create the singleton.
        /// </summary>
        void CreateSingleton();

        /// <summary>
        /// Command to destroy the singleton.
        /// </summary>
        void DestroySingleton();

        /// <summary>
        /// Sets the fair use code.
        /// </summary>
        /// <param name="pid">The PID needed for fair use.</param>
        /// <param name="fairUseDirectory">Path to directory containing FairUse.dll and FuSharedInfo.xml.</param>
        void SetFairUse(string pid, string fairUseDirectory);

        /// <summary>
        /// Sets the fair use interface.
        /// </summary>
        /// <param name="fairUseInstance">Fair use instance from eCaseClient.</param>
        void SetFairUseInterface([MarshalAs(UnmanagedType.IDispatch)]object fairUseInstance);

        /// <summary>
        /// Determines the initial state of the controller.
        /// </summary>
        void DetermineInitialState();

        /// <summary>
        /// Updates the online state: ConnectivityState / BreakdownState.
        /// </summary>
        void UpdateOnlineState();

        /// <summary>
        /// Amount of days since installation.
        /// </summary>
        int DaysSinceInstallation { get; }

        /// <summary>
        /// Amount of days since the end of the update guarantee period.
        /// </summary>
        int DaysAfterGuaranteeEndDate { get; }

        /// <summary>
        /// Count of updates available.
        /// </summary>
        int UpdatesAvailableCount { get; }

        /// <summary>
        /// Tell if any update was installed.
        /// </summary>
        bool UpdatesInstalled { get; }

        /// <summary>
        /// Number of times to show the info center.
        /// </summary>
        int ShowInfoCenterAtStart { get; }

        /// <summary>
        /// Tell if this is the first start.
        /// </summary>
        bool FirstStart { get; }

        /// <summary>
        /// Id of the news article.
        /// </summary>
        string InfoCenterNewsId { get; }

        /// <summary>
        /// Type of the contract.
        /// </summary>
        ContractType ContractType { get; }

        /// <summary>
        /// Path to the process HTML files.
        /// </summary>
        string HtmlPath { get; set; }

        /// <summary>
        /// Has the user registered
        /// </summary>
        bool HasUserRegistered { get; }

        /// <summary>
        /// All product codes.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        string[] ProductCodes { get; }

        /// <summary>
        /// Gets if the singleton was craeted.
        /// </summary>
        bool SingletonCreated { get; }

        /// <summary>
        /// Start the registration process.
        /// </summary>
        void StartRegistration();

        /// <summary>
        /// Count of updates available that are not yet downloaded.
        /// </summary>
        int PotentialUpdatesAvailableCount { get; }

        /// <summary>
        /// Gets and sets the product xml path.
        /// </summary>
        string ProductXmlDirectoryPath { get; set; }

        /// <summary>
        /// Gets the full product codes.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        string[] FullProductCodes { get; }
    }
}
