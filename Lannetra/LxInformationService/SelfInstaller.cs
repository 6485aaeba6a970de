/*
 * Installs or uninstalls this executable as a Windows service by running the assembly's installers
 * through ManagedInstallerClass and reports success as a bool. Install failures are logged in
 * depth: type-load errors list every loader exception, and other exceptions have their
 * inner-exception chain walked.
 */
using System;
using System.Configuration.Install;
using System.Reflection;
using Microsoft.Win32;
using Valvavel.Core.Diagnostics.Logging;
using System.Text;
using System.Diagnostics;
using RestartableProcessLib;

namespace Lannetra.LxInformationService
{
    public static class SelfInstaller
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Path of the running assembly, which InstallHelper receives as its target.
        /// </summary>
        private static readonly string _exePath = Assembly.GetExecutingAssembly().Location;

        public static bool InstallMe()
        {
            try
            {
                ManagedInstallerClass.InstallHelper(new string[] { _exePath });
                
            }
            catch (ReflectionTypeLoadException rtle)
            {
                ValvavelLogger.Error(rtle, rtle.GetType().Name + ": " + rtle.Message);
                HandleTypeException(rtle);
                // Unlike other errors, type-load failures are rethrown after logging instead of
                // returning false.
                throw;
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "General Error on Install Service: " + ex.GetType().Name + ": " + ex.Message + "\r\n" + ex.StackTrace);
                if (ex.InnerException != null)
                {
                    handelInner(ex.InnerException);
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Recurses down InnerException until none is left, logging each level and expanding any
        /// ReflectionTypeLoadException it meets.
        /// </summary>
        private static void handelInner(Exception ex)
        {
            ValvavelLogger.Error("Inner Error on Install Service:" + ex.GetType().Name + ": " + ex.Message);
            if (ex is ReflectionTypeLoadException)
            {
                HandleTypeException(ex as ReflectionTypeLoadException);
            }
            if (ex.InnerException != null)
            {
                ValvavelLogger.Warn(ex.StackTrace);
                handelInner(ex.InnerException);
            }
        }

        /// <summary>
        /// Builds one log entry holding the message, type name, text and stack trace of each loader
        /// exception.
        /// </summary>
        private static void HandleTypeException(ReflectionTypeLoadException rtle)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(rtle.Message);
            foreach (Exception ex in rtle.LoaderExceptions)
            {
                sb.AppendLine(" --- LoaderExceptions ----");
                sb.Append(ex.GetType().Name).Append(": ").AppendLine(ex.Message);
                sb.AppendLine(ex.StackTrace);
                sb.AppendLine(" --- ---------------- ----");
            }
            ValvavelLogger.Error(sb.ToString());
        }

        public static bool UninstallMe()
        {
            try
            {
                // The /u switch makes InstallHelper run the uninstall steps of the same assembly's
                // installers; any error yields false.
                ManagedInstallerClass.InstallHelper(new string[] { "/u", _exePath });
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, ex.GetType().Name + ": " + ex.Message);
                return false;
            }
            return true;
        }
    }
}
