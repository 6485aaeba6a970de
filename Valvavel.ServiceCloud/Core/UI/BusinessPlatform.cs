/*
 * Routes a requested dialog type to one UI action: the diagnostic form, a message box from
 * MessageBoxes, or a portal page opened through Environment.OpenBusinessPortal. ShowUI handles the
 * advanced tool page before any argument check. It then validates the platform and the service
 * info, and picks a URL from either object's Url table in a switch. Some cases check the
 * platform's online state first. Several cases end by jumping to the NoDialog case, which does
 * nothing. The class has only a private constructor and static members, so it is used without an
 * instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose;

namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// A static utility class for UI related tasks with the <tt>IBusinessPlatform</tt> instance.
    /// </summary>
    public sealed class BusinessPlatform
    {
        /// <summary>
        /// Private constructor, so the static-only class is never instantiated.
        /// </summary>
        private BusinessPlatform()
        {
        }

        /// <summary>
        /// Shows an UI depending on the dialog type.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="serviceInfo"></param>
        /// <param name="dialogType"></param>
        /// <param name="businessPlatform"></param>
        /// <param name="modal"> </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "parent",
            Justification = "for further use and the interface should not be changed")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters",
            MessageId = "System.NotImplementedException.#ctor(System.String)")]
        public static void ShowUI(IntPtr parent, IServiceInfo serviceInfo, DialogType dialogType,
                                  IBusinessPlatform businessPlatform, bool modal)
        {
            // Handled before the null checks, so the diagnostic form opens even when
            // businessPlatform and serviceInfo are null; ShowDialog blocks until the form closes,
            // and the modal flag is not used on this path.
            if (dialogType == DialogType.ToolPageAdvanced)
            {
                var diagnosticForm = new ServiceCloudDiagnoseForm();
                diagnosticForm.ShowDialog();
                return;
            }

            // Checked only after the diagnostic case, because every remaining path may read the
            // platform's state or URL table.
            if (businessPlatform == null)
            {
                throw new ArgumentNullException("businessPlatform");
            }
            // A missing service info is accepted only for DialogType.None, which shows the offline
            // dialog with an empty service name; every other type throws.
            if (serviceInfo == null)
            {
                if (dialogType == DialogType.None)
                {
                    MessageBoxes.ShowOfflineDialog(string.Empty);
                    return;
                }
                throw new ArgumentNullException("serviceInfo");
            }

            Uri serviceUri = null;
            string serviceName = serviceInfo.Name;

            switch (dialogType)
            {
                case DialogType.RegisterService:
                    serviceUri = businessPlatform.Url[UrlType.RegisterBusinessPlatform];
                    // The window handle is narrowed to int for OpenBusinessPortal; in a 64-bit
                    // process the explicit IntPtr-to-int cast throws OverflowException if the
                    // handle does not fit.
                    Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    break;

                case DialogType.ProductWelcomePageLocalSubscribed:
                case DialogType.ServiceWelcomePageLocalSubscribed:
                    // Only a Yes answer continues; No or closing the box returns without opening
                    // anything.
                    DialogResult result = MessageBoxes.ShowLocalSubscribeServiceDialog(serviceInfo.Name);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                    serviceUri = serviceInfo.Url[UrlType.RegisterService];
                    // When the platform is not online, the jump to NoDialog ends the switch
                    // silently: no page opens and no message is shown.
                    if (businessPlatform.OnlineState != OnlineState.Online)
                    {
                        goto case DialogType.NoDialog;
                    }
                    // A service without a registration URL gets an information box instead of a
                    // portal call.
                    if (serviceUri == null)
                    {
                        MessageBoxes.ShowOkMessageBox(Resources.Messages.NoRegisterServiceUrlAvailable);
                    }
                    else
                    {
                        Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    }
                    break;

                case DialogType.ProductWelcomePage:
                    // When not online, the offline dialog is shown and the following check then
                    // jumps to NoDialog; when online, the platform's own EcpOnline URL is opened.
                    if (businessPlatform.OnlineState != OnlineState.Online)
                    {
                        MessageBoxes.ShowOfflineDialog(serviceName);
                    }
                    if (businessPlatform.OnlineState != OnlineState.Online)
                    {
                        goto case DialogType.NoDialog;
                    }
                    Environment.OpenBusinessPortal((int)parent, businessPlatform.Url[UrlType.EcpOnline], modal);
                    break;

                case DialogType.LoginFailed:
                    // Only a message is shown; no URL is used.
                    MessageBoxes.ShowLoginFailedDialog(serviceName);
                    break;

                case DialogType.ChangePositionOnline:
                    // Online and offline position changes differ only in the URL key; a missing
                    // URL is reported as the service being out of service.
                    serviceUri = serviceInfo.Url[UrlType.EcpOnline];
                    if (serviceUri == null)
                    {
                        MessageBoxes.ShowOutOfServiceDialog(serviceInfo.Name);
                    }
                    else
                    {
                        Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    }
                    break;

                case DialogType.None:
                    MessageBoxes.ShowOfflineDialog(serviceName);
                    break;

                case DialogType.ChangePositionOffline:
                    serviceUri = serviceInfo.Url[UrlType.EcpOffline];
                    if (serviceUri == null)
                    {
                        MessageBoxes.ShowOutOfServiceDialog(serviceInfo.Name);
                    }
                    else
                    {
                        Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    }
                    break;

                case DialogType.ShowServiceOffline:
                    serviceUri = serviceInfo.Url[UrlType.ShowService];
                    if (serviceUri == null)
                    {
                        MessageBoxes.ShowOkMessageBox(Resources.Messages.NoShowServiceUrlAvailable);
                    }
                    else
                    {
                        Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    }
                    break;

                case DialogType.RegisterServiceOffline:
                    // Same steps as the local-subscribed cases above, but without asking the user
                    // first.
                    serviceUri = serviceInfo.Url[UrlType.RegisterService];
                    if (businessPlatform.OnlineState != OnlineState.Online)
                    {
                        goto case DialogType.NoDialog;
                    }
                    if (serviceUri == null)
                    {
                        MessageBoxes.ShowOkMessageBox(Resources.Messages.NoRegisterServiceUrlAvailable);
                    } 
                    else
                    {
                        Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    }
                    break;

                case DialogType.AlreadyRegistered:
                    // Takes the URL from the platform's table, not from the service info.
                    Environment.OpenBusinessPortal((int)parent, businessPlatform.Url[UrlType.AlreadyRegistered], modal);
                    break;

                case DialogType.AlreadyRegisteredMessage:
                case DialogType.ServiceWelcomePage:
                    // Both cases open the service's description URL rather than an entry of its
                    // Url table.
                    Environment.OpenBusinessPortal((int)parent, serviceInfo.DescriptionUrl, modal);
                    break;

                case DialogType.ToolPageAdvanced:
                    var diagnosticForm = new ServiceCloudDiagnoseForm();
                    diagnosticForm.ShowDialog();
                    break;

                case DialogType.ChangePositionOfflineMessage:
                    // A missing URL shows the same message as ShowServiceOffline.
                    serviceUri = serviceInfo.Url[UrlType.EcpOfflineMessage];
                    if (serviceUri == null)
                    {
                        MessageBoxes.ShowOkMessageBox(Resources.Messages.NoShowServiceUrlAvailable);
                    }
                    else
                    {
                        Environment.OpenBusinessPortal((int)parent, serviceUri, modal);
                    }
                    break;

                // Nothing is shown for these types; NoDialog is also the jump target of the
                // offline paths above.
                case DialogType.NoDialog:
                case DialogType.ToolPage:
                    break;

                default:
                    // Any dialog type not listed throws, with the type's name in the message.
                    throw new NotImplementedException("ShowUi for DialogType '" + dialogType + "' not implemented");
            }
        }
    }
}
