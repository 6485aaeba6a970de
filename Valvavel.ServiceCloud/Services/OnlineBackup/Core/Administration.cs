/*
 * Reads the usage period for one service id from the kernel's business platform, starts the
 * transfer manager executable from the application's base directory, and opens the online backup
 * portal through the same platform, optionally after a not-signed-up dialog. Each method logs its
 * entry and reaches the platform through the static ServiceCloudKernel.BusinessPlatform.
 * Exceptions that are caught are logged and not rethrown.
 */
#region Usings
using System;
using System.Globalization;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core
{
	/// <summary>
	/// Provides helper methods for special "admin" functions like the service info.
	/// </summary>
	public static class Administration
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Gets the usage period.
		/// </summary>
		/// <returns>UsagePeriod.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public static UsagePeriod GetUsagePeriod()
        {
            Logger.Info("GetUsagePeriod");
            // A default UsagePeriod is the fallback, so a missing platform or missing service info
            // returns this instance instead of null.
            UsagePeriod usagePeriod = new UsagePeriod();

            IBusinessPlatform businessPlatform = ServiceCloudKernel.BusinessPlatform;
            if (null != businessPlatform)
            {
                // The same service id string is passed to ShowUI in ShowOnlineBackupPortal, so
                // both methods address one service.
                IServiceInfo serviceInfo = businessPlatform.GetServiceInfo("SIDN0025");
                if (null != serviceInfo)
                {
                    usagePeriod = serviceInfo.UsagePeriod;
                }
            }
            return usagePeriod;
        }

    	/// <summary>
		/// Starts the transfer manager.
		/// </summary>
		/// <param name="arguments">The arguments.</param>
		public static void StartTransferManager(string arguments)
        {
            Logger.Info("StartTransferManager");

            try
            {
                // Arguments are passed through unchanged; CloseRunningTransferManager, for
                // example, passes "/end".
                var info = new ProcessStartInfo("TallatixTransferManager.exe")
                                 {
                                     WindowStyle = ProcessWindowStyle.Normal,
                                     WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                                     Arguments = arguments
                                 };
                // Process.Start returns without waiting, and the process object is not kept, so
                // the caller cannot observe the process ending from here.
                Process.Start(info);
            }
            catch (ObjectDisposedException e)
            {
                // The three handlers log the same message; any other exception type propagates to
                // the caller.
                Logger.Error(CultureInfo.InvariantCulture, "OnlineBackup.Core.Administration: OnlineBackup.StartTransferManager generates exception:\n{0}", e.Message);
            }
            catch (ArgumentException e)
            {
                Logger.Error(CultureInfo.InvariantCulture, "OnlineBackup.Core.Administration: OnlineBackup.StartTransferManager generates exception:\n{0}", e.Message);
            }
            catch (InvalidOperationException e)
            {
                Logger.Error(CultureInfo.InvariantCulture, "OnlineBackup.Core.Administration: OnlineBackup.StartTransferManager generates exception:\n{0}", e.Message);
            }
        }

        /// <summary>
        /// Processes BizPlatform link for starting the OnlineBackup Portal in the System-Browser.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="showNotSignedMsg"></param>
        public static void ShowOnlineBackupPortal(IntPtr parent, bool showNotSignedMsg)
        {
            Logger.Info("ShowOnlineBackupPortal");

            try
            {
                // Without the dialog the portal opens at once; with it, the portal opens only if
                // the user clicked the form's link.
                bool continueShowPortal = true;

                if (showNotSignedMsg)
                {
                    using (NotSignedUpForm notSignedUpForm = new NotSignedUpForm())
                    {
                        notSignedUpForm.ShowDialog();
                        // LinkClicked is read before the using block disposes the form.
                        continueShowPortal = notSignedUpForm.LinkClicked;
                    }
                }

                if (continueShowPortal)
                {
                    IBusinessPlatform businessPlatform = ServiceCloudKernel.BusinessPlatform;
                    if (null != businessPlatform)
                    {
						// A ServiceCloudException from ShowUI is logged here, while a COMException
						// from anywhere in the method reaches the outer handler.
						try
						{
							businessPlatform.ShowUI(parent, "SIDN0025", DialogType.OnlineBackupPortal, true);
						}
						catch(ServiceCloudException scEx)
						{
							Logger.Error("Exception in ShowOnlineBackupPortal() method: " + scEx.Message);
						}
                    }
                }
            }
            catch (COMException comEx)
            {
                Logger.Error("Exception in ShowOnlineBackupPortal() method: " + comEx.Message);
            }
        }
	}
}
