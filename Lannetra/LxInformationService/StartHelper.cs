/*
 * Drives startup and shutdown of the service's two parts, the property store and the local web
 * service. Start clears the published port and runs InitAndRun on a background task, which starts
 * the property store first and then the web service through NetworkHelper. Stop reverses this
 * order: the network first, then a bounded wait for the start-up task, then the property store.
 * Exit and end-of-session messages, and property store failures, all stop the helpers and end the
 * process.
 */
using Lannetra.Components.RestartableProcessLib;
using System;
using System.IO;
using System.Threading.Tasks;
using Valvavel.Core.Diagnostics.Logging;
using Lannetra.LxInformationService.Resources.Helper;

namespace Lannetra.LxInformationService
{
    internal class StartHelper
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        private Task _serverOpenTask;
        private NetworkHelper _networkHelper;
        private PropertyStoreHelper _propertyStoreHelper;

        private IMessageWindowsHandler _messageWindowsHandler;

        private Task _msgWndTask;

        /// <summary>
        /// True from the beginning of Start until Stop completes, even if stopping throws.
        /// </summary>
        internal bool Running { get; private set; }

        internal void Start()
        {
            try
            {
                ValvavelLogger.Debug("Start called");
                Running = true;
                // Clears any port left in the registry before the new host exists; NetworkHelper
                // writes the real port later.
                NetworkHelper.ChangePortRegistryKey(0);
                _serverOpenTask = Task.Factory.StartNew(InitAndRun); //wartet nicht bis der BindTask erledigt ist
                // Wait returns false on timeout without cancelling anything, so initialization
                // keeps running after Start returns.
                _serverOpenTask.Wait(1000);  //warte 1000 Milisekunden
                ValvavelLogger.Debug("Start finished");
            }
            catch (AggregateException ex)
            {
                ValvavelLogger.Error("Start failed with AggregateException.");

                // Each inner exception is logged with its own inner exception and, for
                // assembly-load failures, with the fusion log.
                foreach (Exception p in ex.InnerExceptions)
                {
                    ValvavelLogger.Error(p, "On Start '" + p.GetType().Name + "' " + p.Message + "\r\n" + p.StackTrace);
                    if (p.InnerException != null)
                    {
                        ValvavelLogger.Error(p.InnerException, "On Start '" + p.InnerException.GetType().Name + "' " + p.InnerException.Message + "\r\n" + p.InnerException.StackTrace);
                    }
                    FileLoadException ex2 = p as FileLoadException;
                    if (ex2 != null)
                    {
                        ValvavelLogger.Error("Fusion Log: " + ex2.FusionLog);
                    }
                }

                ValvavelLogger.Error(ex, "Start failed");
                Program.ServicesToRun[0].Stop();
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error("Start failed: " + ex.Message);
                ValvavelLogger.Error(ex, "Start failed");
                Program.ServicesToRun[0].Stop();
            }
        }

        internal void RegisterExitHandler()
        {
            // Erstelle das Fenster am Leben bis SessionEnd erkannt wird
            try
            {
                _messageWindowsHandler = MessageWindowFactory.GetMessageWindowsHandlerInstance("Lannetra.LxInformationService.MessageHandler");

                // Both handlers stop the helpers before exiting with code 0, so the registry port
                // is reset and the host disposed before the process ends.
                _messageWindowsHandler.ExitRequest += (source, e) =>
                {
                    ValvavelLogger.Debug("Stop request Received");
                    Stop();
                    Environment.Exit(0);
                };

                _messageWindowsHandler.QueryEndSessionRequest += (sender, args) =>
                {
                    ValvavelLogger.Debug("End Session Received");
                    Stop();
                    Environment.Exit(0);
                };

                ValvavelLogger.Debug("Message Handel inited, ID: " + _messageWindowsHandler.WindowHandelId);
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error("Start MSG_WND failed: " + ex.Message);
                ValvavelLogger.Error(ex, "Start MSG_WND failed");
                Program.ServicesToRun[0].Stop();
            }
        }

        internal void InitAndRun()
        {
            ValvavelLogger.Debug("InitAndRun...");
            try
            {
                // The property store starts before the web service, and an exception in either is
                // logged here rather than passed to the task.
                InitAndRunPropertyStore();
                InitAndRunWebService();
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error("InitAndRun failed: " + ex.Message);
                ValvavelLogger.Error(ex, "InitAndRun failed");
            }
        }

        private void InitAndRunPropertyStore()
        {
            _propertyStoreHelper = PropertyStoreHelper.Instance;
            // Fail is handed to the property store as its error callback; it stops everything and
            // ends the process with exit code -1.
            _propertyStoreHelper.InitAndRunPropertyStore(Fail);
        }

        private void Fail(Exception obj)
        {
            Stop();
            Environment.Exit(-1);
        }

        internal void InitAndRunWebService()
        {
            _networkHelper = new NetworkHelper();
            _networkHelper.InitAndRunWebService();
        }

        internal void Stop()
        {
            try
            {
                if (_networkHelper != null)
                {
                    // Stopping the network first cancels the self-test, disposes the host and
                    // resets the registry port before the start-up task and property store are
                    // touched.
                    _networkHelper.Stop();
                }
                if (_serverOpenTask != null)
                {
                    try
                    {
                        // Gives an unfinished start-up task up to one second; task failures are
                        // logged and do not stop the rest of shutdown.
                        _serverOpenTask.Wait(1000);
                    }
                    catch (AggregateException ex)
                    {
                        ValvavelLogger.Error("Stop failed with AggregateException.");
                        foreach (Exception p in ex.InnerExceptions)
                        {
                            ValvavelLogger.Error(p, "On Stop '" + p.GetType().Name + "' " + p.Message + "\r\n" + p.StackTrace);
                        }
                    }

                }
                if (_propertyStoreHelper != null)
                {
                    _propertyStoreHelper.Stop();
                }
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error("Stop failed: " + ex.Message);
                ValvavelLogger.Error(ex, "Stop failed");
            }
            finally
            {
                Running = false;
            }
        }
    }
}
