/*
 * Keeps one shared application state record and replaces it whenever the state changes. The record
 * is created on first access with the state "ready". Each Change call builds a new record, logs
 * it, and sends it to web hook subscribers.
 */
using System;
using Lannetra.LxInformationService.Resources.Representation;
using Lannetra.LxInformationService.Resources.WebHooks;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.LxInformationService.Resources.Data
{
    public class ApplicationStateData
    {
        // ReSharper disable once InconsistentNaming
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        private WebHookHelper _webHookHelper;
        private static ApplicationStateData _instance;

        public static ApplicationStateData Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The first access builds the instance with the state "ready" and a local time
                    // stamp in the form yyyy/MM/dd HH:mm:ss, the same form that Change uses.
                    _instance = new ApplicationStateData
                                    {
                                        State = new StateRepresentation
                                                    {
                                                        state = "ready",
                                                        description =
                                                            "application running in normal mode.",
                                                        timestamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                                    }
                                    };

                    // The object initializer sets only State, so the web hook helper is assigned
                    // after it.
                    _instance._webHookHelper = new WebHookHelper();
                }

                return _instance;
            }
        }

        public StateRepresentation State { get; private set; }

        public bool Change(string newState, string newDescription)
        {
            // A new representation replaces the old one instead of changing it, so a reference to
            // the previous State keeps its old values.
            State = new StateRepresentation
                             { state = newState, description = newDescription, timestamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")};

            ValvavelLogger.Debug("State is changed to '" + newState + "' with description: " + newDescription);
                        
            // The result is whatever the helper reports for notifying "State" subscribers. State
            // has already been replaced even when this returns false.
            return _webHookHelper.InformSubscriptions("State", State);
        }
    }
}
