/*
 * Enumerates the window's states, from NotConnected and Connecting through upload, download and
 * pause to canceled, failed, successful or Intermediate.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms
{
    public enum GuiStatus
    {
        NotConnected,
        Aborting,
        Closing,
        Connecting,
        RetryingLast,
        WaitingForOrders,
        FileUpload,
        FileDownload,
        FileTransferPaused,
        FileTransferCanceled,
        Problem,
        FileTransferFailed,
        FileTransferSuccessful,
        Intermediate
    }
}
