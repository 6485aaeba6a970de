/*
 * Exposes a COM-visible facade whose instances all forward to one process-wide
 * UpdateGuaranteeControllerImpl held in a static field. A client must call CreateSingleton before
 * using the other members, most of which throw InvalidOperationException otherwise.
 * DestroySingleton runs Cleanup and clears the field, after which CreateSingleton may be called
 * again.
 */
using System;
using System.Runtime.InteropServices;
using Valvavel.InstallationService.Client;
using LxContextHelpManagerLib;
using Lannetra.Components.Registration;
using Tallatix.Components.LxWebAccess;
using LXFAIRUSELib;


namespace Lannetra.Components.UpdateGuaranteeController
{
	[ComVisible(true)]
	[Guid("06613A3C-6741-4DFE-9BB3-528E62412621")]
	[ClassInterface(ClassInterfaceType.None)]
    public class UpdateGuaranteeController : IUpdateGuaranteeController
	{
        /// <summary>
        /// Static, so every facade object created through COM in the process shares this one
        /// implementation.
        /// </summary>
        private static UpdateGuaranteeControllerImpl _instance;
        
        public void CreateSingleton()
        {
            if (_instance != null)
            {
                // A second call throws instead of replacing the instance, so existing state is
                // kept.
                throw new InvalidOperationException("Singleton already created");
            }
            _instance = new UpdateGuaranteeControllerImpl();
        }

        /// <summary>
        /// Guard at the start of most forwarding members; its message tells the caller to run
        /// CreateSingleton.
        /// </summary>
        internal static void ThrowIfNotCreated()
        {
            if (_instance == null)
            {
                throw new InvalidOperationException("Call CreateSingleton first.");
            }
        }

        /// <summary>
        /// Can be called when nothing was created or more than once; Cleanup runs only when an
        /// instance exists.
        /// </summary>
        public void DestroySingleton()
        {
            if (_instance != null)
            {
                _instance.Cleanup();
            }
            _instance = null;
        }

        /// <summary>
        /// Lets clients check for the instance without triggering the exception that the guarded
        /// members throw.
        /// </summary>
        public bool SingletonCreated
        {
            get { return _instance != null; }
        }

        public void StartRegistration()
        {
            ThrowIfNotCreated();
            _instance.StartRegistration();
        }

        public int PotentialUpdatesAvailableCount
        {
            get { ThrowIfNotCreated(); return _instance.PotentialUpdatesAvailableCount; }
        }

        public void SetFairUse(string pid, string fairUseDirectory)
        {
            ThrowIfNotCreated();
            _instance.SetFairUse(pid, fairUseDirectory);
        }

        public void SetFairUseInterface(object fairUseInstance)
        {
            ThrowIfNotCreated();
            _instance.SetFairUseInterface(fairUseInstance);
        }

        public void DetermineInitialState()
        {
            ThrowIfNotCreated();
            _instance.DetermineInitialState();
        }

        public void UpdateOnlineState()
        {
            ThrowIfNotCreated();
            _instance.UpdateOnlineState();
        }
        
        public int DaysSinceInstallation
        {
            get { ThrowIfNotCreated(); return _instance.DaysSinceInstallation; }
        }

        public int DaysAfterGuaranteeEndDate
        {
            get { ThrowIfNotCreated(); return _instance.DaysAfterGuaranteeEndDate; }
        }

        public int UpdatesAvailableCount
        {
            get { ThrowIfNotCreated(); return _instance.UpdatesAvailableCount; }
        }

        public bool UpdatesInstalled
        {
            get { ThrowIfNotCreated(); return _instance.UpdatesInstalled; }
        }

        public int ShowInfoCenterAtStart
        {
            get { ThrowIfNotCreated(); return _instance.ShowInfoCenterAtStart; }
        }

        public bool FirstStart
        {
            get { ThrowIfNotCreated(); return _instance.FirstStart; }
        }

        public string InfoCenterNewsId
        {
            get { ThrowIfNotCreated(); return _instance.InfoCenterNewsId; }
        }

        public ContractType ContractType
        {
            get { ThrowIfNotCreated(); return _instance.ContractType; }
        }

        public bool HasUserRegistered
        {
            get { ThrowIfNotCreated(); return _instance.HasUserRegistered; }
        }


        /// <summary>
        /// Unlike the guarded members, returns null instead of throwing when no instance exists;
        /// FullProductCodes behaves the same way.
        /// </summary>
        public string[] ProductCodes
        {
            get { return _instance == null ? null : _instance.ProductCodes; }
        }

        public string[] FullProductCodes
        {
            get { return _instance == null ? null : _instance.FullProductCodes; }
        }

        /// <summary>
        /// The setter also needs the instance and stores the value on the current implementation;
        /// ProductXmlDirectoryPath works the same way.
        /// </summary>
        public string HtmlPath
        {
            get { ThrowIfNotCreated(); return _instance.HtmlPath; }
            set { ThrowIfNotCreated(); _instance.HtmlPath = value; }
        }

        public string ProductXmlDirectoryPath
        {
            get { ThrowIfNotCreated(); return _instance.ProductXmlDirectoryPath; }
            set { ThrowIfNotCreated(); _instance.ProductXmlDirectoryPath = value; }
        }

     
	}
}
