/*
 * Defines the common base of the transfer manager's application states. Each concrete state
 * overrides the eleven transition actions. A state reacts to an action by updating the main form,
 * by driving the backup controller reached through the application context, or by replacing
 * ApplicationContext.CurrentState with another state instance. Each state object holds its own
 * context and form, each guarded by its own lock, so both must be assigned on an instance before
 * any action that reads them runs. CurrentProgressInfo reads progress from the controller on every
 * call and caches nothing.
 */
#region Using

using System;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces;

#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
    /// <summary>
    /// Abstract Base Class for the Application States
    /// </summary>
    public abstract class ApplicationState
    {
        #region Private Members

        /// <summary>
        /// Static, so every state instance of this base shares one error detector and one logger,
        /// both obtained once when the type initializes.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The context and the form have separate lock objects, so reading one never waits on a
        /// writer of the other.
        /// </summary>
        private readonly object _applicationContextLock = new object();

        private IOnlineBackupApplicationContext _applicationContext;

        private readonly object _mainFormLock = new object();

        private IMainForm _mainForm;

        #endregion
       

        #region Abstract Transition Methods

        /// <summary>
        /// Action Abort
        /// </summary>
        public abstract void Abort();

        /// <summary>
        /// Action Close
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Action Connect
        /// </summary>
        public abstract void Connect();

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public abstract void DoDefaultAction();

        /// <summary>
        /// Action HandleError
        /// </summary>
        public abstract void HandleError();

        /// <summary>
        /// Action HandleMoreInfo
        /// </summary>
        public abstract void HandleMoreInfo();

        /// <summary>
        /// Action Pause
        /// </summary>
        public abstract void Pause();

        /// <summary>
        /// Action RefreshUserInterface
        /// </summary>
        public abstract void RefreshUserInterface();

        /// <summary>
        /// Action Work
        /// </summary>
        public abstract void Work();

        /// <summary>
        /// Action RetryLast
        /// </summary>
        public abstract void RetryLast();

        /// <summary>
        /// Action EndApp
        /// </summary>
        public abstract void EndApp();

        #endregion
 
        #region Properties

        /// <summary>
        /// Current Online Backup Application Context (access from State and Context!)
        /// </summary>
        [CLSCompliant(false)]
        public IOnlineBackupApplicationContext ApplicationContext
        {
            // Checks through the detector that a context has been assigned, then reads the field
            // under _applicationContextLock.
            get
            {
                Logger.Info("ApplicationContext get");
                ErrorDetector.Requires(_applicationContext != null);
                lock (_applicationContextLock)
                {
                    return _applicationContext;
                }
            }
            set
            {
                Logger.Info("ApplicationContext set");
                // The incoming value is checked for null through the detector before it is stored
                // under the lock.
                ErrorDetector.Requires(value != null);
                lock (_applicationContextLock)
                {
                    _applicationContext = value;
                }
            }
        }

        /// <summary>
        /// Follows ApplicationContext to GalraliaOnlineBackupController and returns its
        /// CurrentProgressInfo on every call. Both links are checked through the detector first,
        /// and each check passes through the ApplicationContext getter and its lock again.
        /// </summary>
        public Galralia.Tallatix.ProgressInfo CurrentProgressInfo
        {
            get
            {
                Logger.Info("CurrentProgressInfo get");
                ErrorDetector.Requires(ApplicationContext != null);
                ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
                return ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo;
            }
        }

        /// <summary>
        /// Current Main Form (access from State and Context!)
        /// </summary>
        public IMainForm MainForm
        {
            // Same pattern as ApplicationContext: the assignment is checked through the detector,
            // then the field is read under _mainFormLock.
            get
            {
                Logger.Info("IMainForm get");
                ErrorDetector.Requires(_mainForm != null);
                lock (_mainFormLock)
                {
                    return _mainForm;
                }
            }
            set
            {
                Logger.Info("IMainForm set");
                ErrorDetector.Requires(value != null);
                lock (_mainFormLock)
                {
                    _mainForm = value;
                }
            }
        }

        #endregion
    }
}
