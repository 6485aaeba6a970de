/*
 * Connects the application to the business platform, reporting each step on an optional progress
 * bar and turning failures into message boxes. Connect checks IsConnected; if not connected,
 * StartConnecting polls the online state through DetectOnlineState and then logs on anonymously
 * through AnonymousLogon. Failures travel back as exceptions whose type picks the message:
 * InvalidOperationException for an offline server, InvalidCredentialException for the logon step,
 * and anything else for the generic error. The platform instance is resolved lazily and cached per
 * connector, and _tickCount carries the retry count between recursive polling calls.
 */
using Valvavel.Core.Diagnostics.Logging;
using Lannetra.Common.UI.ProgressBar;
using System.Globalization;
using Valvavel.ServiceCloud.Core.Resources;
using System.Windows.Forms;
using System.Threading;
using System.Security.Authentication;

namespace Valvavel.ServiceCloud.Core
{
    public class BusinessPlatformConnector
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        
        private IBusinessPlatform _businessPlatform;
        /// <summary>
        /// Number of failed online checks in the current poll; reset to 0 when the server is found
        /// online or when polling gives up, so each poll starts from 0.
        /// </summary>
        private int _tickCount;

        
        public IBusinessPlatform BusinessPlatform
        {
            get
            {
                // Logs on every access, so each IsConnected, OnlineState and LogOn use below adds
                // a log line.
                Logger.Info("*******Getting the BusinessPlatform.");
                if (_businessPlatform == null)
                    _businessPlatform = ServiceCloudKernel.GetService<IBusinessPlatform>();
                return _businessPlatform;
            }
        }


        public static Logger Logger
        {
            get
            {
                return Log;
            }
        }


        /// <summary>
        /// Returns true when the platform was already connected or the whole sequence finished
        /// without throwing, and false after closing the progress bar and showing an error box; the
        /// bar is closed only on the failure paths.
        /// </summary>
        public bool Connect(IProgressBarContext progressBarContext)
        {
            bool result = false;
            try
            {   
                if (BusinessPlatform.IsConnected == false)
                {
                    Logger.Info("*******Business Platform not connected. Starting connection to BP");

                    try
                    {
                        StartConnecting(progressBarContext);
                        result = true;
                    }
                    catch (System.InvalidOperationException ioex)
                    {
                        // Raised by StartConnecting when polling gives up; exceptions from the
                        // logon step arrive as InvalidCredentialException instead, because
                        // StartConnecting rewraps them.
                        CloseProgressBar(progressBarContext);
                        Log<BusinessPlatformConnector>.Error("Business platform not online", ioex);
                        MessageBox.Show(Exceptions.strConnectionFailed, Exceptions.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (InvalidCredentialException icEx)
                    {
                        CloseProgressBar(progressBarContext);
                        Log<BusinessPlatformConnector>.Error("Cannot authenticate user.", icEx);
                        MessageBox.Show(Exceptions.strUnableAuthenticateUserOnBusinessPlatform, Exceptions.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                // Catches everything else, including failures of IsConnected itself and of the
                // progress bar or message box calls in the two handlers above.
                CloseProgressBar(progressBarContext);
                Log<BusinessPlatformConnector>.Error("Unknown error during conntecting on BP", ex);
                MessageBox.Show(Exceptions.strUnknownErrorBusinessPlatform, Exceptions.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }


        private void StartConnecting(IProgressBarContext progressBarContext)
        {
            InitProgressBar(progressBarContext);

            UpdateProgressBarBottomText(progressBarContext, Resource.strCheckOnlineState);

            if (!DetectOnlineState(progressBarContext))
                throw new System.InvalidOperationException("The server is not online.");

            UpdateProgressBarBottomText(progressBarContext, Resource.strServerOnline);

            try
            {
                UpdateProgressBarBottomText(progressBarContext, Resource.strAuthenticateUser); //Nutzer wird auf der Plattform angemeldet
                AnonymousLogon(progressBarContext);
            }
            catch (System.Exception ex)
            {
                throw new InvalidCredentialException("Cannot authenticathe user.", ex);
            }
        }


        /// <summary>
        /// Prueft den status des Server-Dienstes. Gibt true zurück, wenn der Dienst online ist.
        /// </summary>
        /// <param name="progressBarContext"></param>
        /// <returns></returns>
        private bool DetectOnlineState(IProgressBarContext progressBarContext)
        {
            // Polls by recursion: each call that finds the server offline sleeps 300 ms and calls
            // itself again. With _tickCount starting at 0, calls 1 to 100 see 0 to 99, pass the
            // limit check and sleep; call 101 sees 100, resets and returns false, so an offline
            // server is given up after about 100 × 300 ms = 30 s with 101 stacked calls. The
            // post-increment means the comparison uses the old value while the progress text shows
            // the new one.
            if (BusinessPlatform.OnlineState == Core.OnlineState.Online)
            {
                _tickCount = 0;
                return true;
            }

            if (_tickCount++ >= 100)
            {
                _tickCount = 0;
                return false;
            }
            Thread.Sleep(300);
            UpdateProgressBarBottomText(progressBarContext, string.Format(CultureInfo.InvariantCulture, Resource.strCheckOnlineState, _tickCount, 15)); //Überprüfung des Dienstes (x/15)
            return DetectOnlineState(progressBarContext);
        }


        private void AnonymousLogon(IProgressBarContext progressBarContext)
        {
            if (BusinessPlatform.IsConnected)
                return;

            UpdateProgressBarBottomText(progressBarContext, Resource.strAuthenticateWithCertificate);

            Credentials credentials = new Credentials();
            // Only the mode is set on the credentials before LogOn.
            credentials.Mode = Credentials.LogonMode.Anonymous;

            BusinessPlatform.LogOn(credentials);
        }


        /// <summary>
        /// Marquee style shows an indeterminate animation rather than a percentage. These helpers
        /// do nothing for a null context, so Connect runs without a bar, although errors still show
        /// message boxes.
        /// </summary>
        private static void InitProgressBar(IProgressBarContext progressBarContext)
        {
            if (progressBarContext != null)
            {
                progressBarContext.Init(Resource.strTallatix, Resource.strBPConnection, string.Empty, string.Empty, ProgressBarStyle.Marquee);
                progressBarContext.Show();
            }
        }

        private static void UpdateProgressBarBottomText(IProgressBarContext progressBarContext, string bottomtext)
        {
            if (progressBarContext != null)
                progressBarContext.UpdateBottomText(bottomtext);
        }

        private static void CloseProgressBar(IProgressBarContext progressBarContext)
        {
            if (progressBarContext != null)
                progressBarContext.Close();
        }
    }
}
