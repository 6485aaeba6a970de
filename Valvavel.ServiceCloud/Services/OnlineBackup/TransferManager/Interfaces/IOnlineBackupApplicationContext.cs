/*
 * Defines an application context over ApplicationState values through IContext. It exposes the
 * backup controller, a GUI command lock object and a connect delay flag, and declares events for
 * several error kinds, for errors occurring and leaving, and for the worker ending. It also offers
 * one call per action, such as Connect, Pause, RetryLast and Work.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Interfaces;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces
{
    /// <summary>
    /// CLSCompliant(false) exempts this interface from CLS compliance checks.
    /// </summary>
    [CLSCompliant(false)]
    public interface IOnlineBackupApplicationContext : IContext<ApplicationState>
    {
        event EventHandler<EventArgs> CryingABitErrorOccured;
        event EventHandler<EventArgs> ErrorLeaving;
        event EventHandler<EventArgs> ErrorOccuring;
        event EventHandler<EventArgs> RavingMadErrorOccured;
        event EventHandler<EventArgs> SilentPrayerErrorOccured;
        event EventHandler<EventArgs> WeepingSoftlyErrorOccured;
        event EventHandler<EventArgs> WorkerEnding;
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Galralia")]
        IGalraliaOnlineBackupController GalraliaOnlineBackupController { get; }
        
        object GuiCommandLock { get; }
        bool NoSleepBeforeConnect { get; set; }
        
        void Abort();
        void Close();
        /// <summary>
        /// The parameter carries the same choice as the settable NoSleepBeforeConnect property,
        /// passed here on the call itself.
        /// </summary>
        void Connect(bool noSleepBeforeConnect);
        void HandleError();
        void HandleMoreInfo();
        void Pause();
        void RefreshUserInterface();
        void RetryLast();
        void Work();
    }
}
