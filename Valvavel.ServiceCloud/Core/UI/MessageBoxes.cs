/*
 * Shows the message boxes and dialogs for offline, out-of-service, login and subscription
 * messages, all under one shared caption. Most methods format a resource string with the service
 * name for the current UI culture. They show it with MessageBox.Show and return the button the
 * user chose. The offline case uses its own OfflineDialog form instead and disposes it once it
 * closes.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// This class can be used for displaying messages related to online and offline state.
    /// </summary>
    public static class MessageBoxes
    {
        /// <summary>
        /// Caption shared by every MessageBox shown in this class.
        /// </summary>
        private static string _caption = "Tallatix CloudServices";

        /// <summary>
        /// Shows the OK message box.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public static DialogResult ShowOkMessageBox(string message)
        {
            return MessageBox.Show(message, _caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Shows the OutOfService message box.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public static DialogResult ShowOutOfServiceDialog(string servicename)
        {
            // The resource text's placeholder is filled with the service name using the current UI
            // culture's formatting.
            string message = String.Format(CultureInfo.CurrentUICulture, Properties.Resources.OutOfServiceMessage,
                                           servicename);
            return MessageBox.Show(message, _caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Shows the OffLine message box.
        /// </summary>
        public static DialogResult ShowOfflineDialog(string servicename)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after its result has been read.
            using (var offlineDialog = new OfflineDialog(servicename))
            {
                return offlineDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the local server Subscribe Service message box.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public static DialogResult ShowLocalSubscribeServiceDialog(string servicename)
        {
            // Each @NL@ marker in the resource text becomes the platform newline before
            // formatting, so the question can span several lines.
            string message = String.Format(CultureInfo.CurrentUICulture, Resources.Messages.LocalSubscribeServiceMessage.Replace("@NL@", System.Environment.NewLine),
                                           servicename);
            // Yes/No buttons; BusinessPlatform.ShowUI continues to the registration page only on
            // Yes.
            return MessageBox.Show(message, _caption, MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Shows the LoginFailed message box.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public static DialogResult ShowLoginFailedDialog(string servicename)
        {
            string message = String.Format(CultureInfo.CurrentUICulture, Properties.Resources.LoginFailedMessage,
                                           servicename);
            return MessageBox.Show(message, _caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Password forgotten
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", 
                         MessageId = "serviceInfo")]
        public static DialogResult ShowPasswordForgottenDialog(IServiceInfo serviceInfo)
        {
            return MessageBox.Show(string.Empty, _caption, MessageBoxButtons.OK);
        }
    }   
}
