using System;
using System.Threading;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.InternetUpdate.BL.ErrorHandling
{
    /// <summary>
    /// Reports the update manager's errors: to the log, and to the user in a message box.
    /// </summary>
    public static class Error
    {
        private static readonly Logger logger = LogManager.GetLogger("Error");

        public static bool IsCriticalException(Exception ex)
        {
            return ex is OutOfMemoryException || ex is ThreadAbortException || ex is StackOverflowException || ex is AccessViolationException;
        }

        public static void ShowError(IWin32Window owner, string message)
        {
            logger.Error(message);
            MessageBox.Show(owner, message, "Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowErrorMessage(ErrorCode code, string message, string details)
        {
            ShowErrorMessage(null, code, message, details);
        }

        public static void ShowErrorMessage(IWin32Window owner, ErrorCode code, string message, string details)
        {
            logger.Error("{0} ({1}): {2}", message, code, details);
            MessageBox.Show(owner, message + Environment.NewLine + details, "Update Manager (" + (int)code + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Logs the error; shown to the user only through the overload that is asked to show it.
        /// </summary>
        public static void ErrorException(string message, Exception ex)
        {
            ErrorException(message, ex, false);
        }

        public static void ErrorException(string message, Exception ex, bool show)
        {
            logger.Error(ex, message);
            if (show)
            {
                ShowError(null, message + Environment.NewLine + ex.Message);
            }
        }

        public static void InfoMessage(string message)
        {
            InfoMessage(null, message);
        }

        public static void InfoMessage(IWin32Window owner, string message)
        {
            logger.Info(message);
            MessageBox.Show(owner, message, "Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void InfoException(IWin32Window owner, string message, Exception ex)
        {
            InfoMessage(owner, message + Environment.NewLine + ex.Message);
        }
    }

    public enum ErrorCode
    {
        ConditionalGet = 1,
        CoundNotFindUpdates,
        CoundNotLoadLDCList,
        FeedManagerException,
        FilteringDownloads,
        GeneralCoundNotLoadLDCList,
        InstallListError,
        InstallationConfirmed,
        InstallationConfirmed_InstallSingleDownload,
        LDCProcessingError,
        StartInstallationAfterProcessesTerminated
    }
}
