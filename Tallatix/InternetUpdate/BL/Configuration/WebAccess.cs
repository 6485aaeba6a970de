/*
 * Wraps the external LxWebAccess component. CreateWebAccess creates a component instance with
 * retries, and every member except ReleaseObject creates a fresh instance, uses it for one task
 * and disposes it. The tasks are showing the proxy configuration dialog, asking the component to
 * shut down, reading its version, creating a GET request for a URL within a session, and
 * describing the current proxy setting in German interface text.
 */
using Valvavel.Core.Diagnostics.Logging;
using Tallatix.Components.LxWebAccess;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Tallatix.InternetUpdate.BL.Configuration
{
    public class WebAccess
    {
        private static readonly Logger logger = LogManager.GetLogger("WebAccess");

        /// <summary>
        /// Constants
        /// </summary>
        public class Constants
        {
            /// <summary>
            /// The verfied configuration value.
            /// </summary>
            public const string ProxyMode = "proxy/mode";
            /// <summary>
            /// GetConfigurationDescription reads ProxyMode only when this key does not return
            /// "true".
            /// </summary>
            public const string SystemProxy = "proxy/useSystemProxy";

            public const int NonInteractive = 0;
            public const int Interactive = 1;
        }

        /// <summary>
        /// Win32 call that reports whether the current thread is handling a message sent from
        /// another thread; GetConfigurationDescription checks it before creating the component.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool InSendMessage();

        /// <summary>
        /// Create the webaccess object
        /// </summary>
        /// <returns>das erzeugte Objekt</returns>
        public ILxWebAccess CreateWebAccess()
        {
            ILxWebAccess request = null;
            // At most three attempts. Trace: the first and second failures are logged as 1 of 3
            // and 2 of 3 and each followed by a 5-second sleep, and the third failure is rethrown,
            // so a failing caller waits about 10 seconds.
            for (int trying = 0; request == null && trying < 3; trying++)
            {
                try
                {
                    request = new LxWebAccess() as ILxWebAccess;
                }
                catch (Exception eX)
                {
                    logger.Error("Create of LxWebAccess failed. Nr. {0} of {1}: {2}", trying + 1, 3, eX.Message);
                    // throw rethrows the last creation exception with its original stack trace.
                    if (trying == 2)
                    {
                        // letzter Versuch
                        throw;
                    }
                    Thread.Sleep(5000);
                }
            }

            return request;
        }

        public void ReleaseObject(IDisposable obj)
        {
            if (obj != null)
            {
                obj.Dispose();
            }
        }

        public void ForceRelease()
        {
            try
            {
                // A fresh instance is created only to call CheckShutdown; any failure, including
                // three failed creations, is logged and swallowed.
                using (ILxWebAccess request = CreateWebAccess())
                {
                    if (request != null)
                    {
                        request.CheckShutdown();
                    }
                }
            }
            catch (Exception eX)
            {
                logger.Error("Could not shutdown LxWebAccess {0}",
                    eX.Message);
            }
        }

        public void ShowWebConfig(Form parent)
        {
            // Unlike ForceRelease, creation failures propagate to the caller here.
            using (ILxWebAccess request = CreateWebAccess())
            {
                if (request != null)
                {
                    // Reading parent.Handle creates the form's window handle if it does not exist
                    // yet; the dialog is opened with that window as owner.
                    IntPtr handle = parent.Handle;
                    request.ShowConfigurationDialog(handle);
                }
            }
        }

        public string WebAccessVersion
        {
            get
            {
                using (ILxWebAccess webAccess = CreateWebAccess())
                {
                    // The GetInfo result is cast to string, so a non-string result throws
                    // InvalidCastException.
                    return (string)webAccess.GetInfo("Version");
                }
            }
        }

        /// <summary>
        /// Liefert einen Request-Wrapper für den Mechanismus
        /// </summary>
        /// <param name="contextMode">Kontext der Operation</param>
        /// <param name="url">abzurufende Adresse</param>
        /// <returns>der erzeugte Request</returns>
        public ILxWebRequest GetRequest(IContextMode contextMode, string url)
        {
            using (ILxWebAccess webAccess = CreateWebAccess())
            {
                // Startmode Manual
                CreateSessionFlags createSessionFlags = contextMode.ManualMode
                   ? CreateSessionFlags.Manual
                   : CreateSessionFlags.None;

                using (ILxWebSession session =
                    webAccess.CreateSession(contextMode.IntHandle, createSessionFlags))
                {
                    // The component instance and the session are disposed when the method returns;
                    // the created request is handed to the caller.
                    return session.CreateWebRequest(url, "GET");
                }
            }
        }

        /// <summary>
        /// Zugriffsumstellung für die Konfigurationsbeschreibung.
        /// </summary>
        /// <returns>liefert Konffigurationserklärung</returns>
        /// <remarks>
        /// Bei Aufruf auch ohne Internetverbindung wirft das Programm einen Fehler, der aber nicht
        /// zum Abbruch führt der Fehler in im TRY-Block publiziert.
        /// </remarks>
        public string GetConfigurationDescription()
        {
            string configureText = string.Empty;

            ILxWebAccess webAccess = null;
            try
            {
                // While handling a message sent by another thread, the method returns an empty
                // string without creating the component; creation failures are swallowed as well
                // and also leave the text empty.
                if (InSendMessage() == true)
                {
                    return configureText;
                }

                webAccess = CreateWebAccess();
            }
            catch (Exception)
            {
            }


            try
            {
                if (webAccess != null)
                {
                    // Exceptions from this first read pass through the finally to the caller; only
                    // the proxy mode read below has its own catch.
                    if (webAccess.GetConfigurationValue(Constants.SystemProxy) == "true")
                    {
                        configureText = "Standardeinstellungen übernehmen";
                    }
                    else
                    {
                        string proxyMode = "";
                        try
                        {
                            proxyMode = webAccess.GetConfigurationValue(Constants.ProxyMode);
                        }
                        catch (Exception eX)
                        {
                            logger.Error("Fehler beim ermitteln der Konfiguration: " + eX.Message);
                        }
                        // Example: "2" gives the manual proxy text; an unknown value, or an empty
                        // string after a failed read, keeps the result empty.
                        switch (proxyMode)
                        {
                            case "0":
                                configureText = "Kein Proxy";
                                break;
                            case "1":
                                configureText = "Automatische Proxyauswahl";
                                break;
                            case "2":
                                configureText = "Manuelle Proxyeinstellung";
                                break;
                            case "3":
                                configureText = "Proxyermittlung durch Script";
                                break;
                            default:
                                break;
                        }
                    }
                }

                return configureText;
            }
            finally
            {
                // Disposes the instance on every path after creation, including when
                // GetConfigurationValue throws.
                if (webAccess != null)
                {
                    webAccess.Dispose();
                }
            }
        }
    }
}
