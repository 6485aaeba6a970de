/*
 * Defines the surface the main window presents to the code that drives it. Calls push status,
 * balloon tips, event-log rows and visibility changes into the window, and events report the
 * user's button presses, closing and shutdown back out. Implementations are tied to Windows Forms,
 * as the ToolTipIcon parameter shows.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces
{
    public interface IMainForm
    {
        /// <summary>
        /// Status, error status, light colour, percentage, remaining file count and file name all
        /// arrive together in one call.
        /// </summary>
        void SetStatus(GuiStatus guiStatus, GuiErrorStatus guiErrorStatus, GuiLightColor guiLightColor, float percentageDone,
            int remainingFileCount, string fileName);

        /// <summary>
        /// The suppression keeps the "Baloon" spelling in the method name from raising the spelling
        /// warning.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Baloon")]
        void ShowBaloonTip(string text, ToolTipIcon toolTipIcon, bool ignoreShowOnlyWhenNotVisible);

        void ToggleVisibilityFurtherInfoLink(bool visible);

        /// <summary>
        /// Takes an error status together with the visibility flag.
        /// </summary>
        void ToggleVisibilityFurtherInfoDialog(bool visible, GuiErrorStatus guiErrorStatus);

        void RestoreForm();

        void CloseTransferManager();

        void SetEventLogList(ReadOnlyCollection<OnlineBackupEvent> onlineBackupEvents);

        event EventHandler<EventArgs> InfoBoxCancelButtonPressed;
        event EventHandler<EventArgs> InfoBoxRetryButtonPressed;
        event EventHandler<EventArgs> InfoBoxUserClosedForm;
        event EventHandler<EventArgs> ShuttingDownApp;

        event EventHandler<EventArgs> CancelAction;
        event EventHandler<EventArgs> PauseAction;
        event EventHandler<EventArgs> EndAction;
        event EventHandler<EventArgs> RefreshEventListAction;
        event EventHandler<EventArgs> ShowingLogGrid;

        /// <summary>
        /// Settable from both sides, unlike AdditionalInfoDialogVisible, which callers can only
        /// read.
        /// </summary>
        bool ShouldTryNextAttemptRequested { get; set; }

        bool BreakButtonEnabled { get; set; }
        bool CancelButtonEnabled { get; set; }
        bool AdditionalInfoDialogVisible { get; }
    }
}
