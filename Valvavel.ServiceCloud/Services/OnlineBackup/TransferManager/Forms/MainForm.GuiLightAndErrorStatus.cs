using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms
{
    /// <summary>
    /// Represents the colors of the status light in the GUI.
    /// </summary>
    public enum GuiLightColor
    {
        /// <summary>
        /// The light has a green color in the GUI.
        /// </summary>
        Green,

        /// <summary>
        /// The light has a yellow color in the GUI.
        /// </summary>
        Yellow,

        /// <summary>
        /// The light has a red color in the GUI.
        /// </summary>
        Red,

        /// <summary>
        /// The light has a grey color in the GUI.
        /// </summary>
        Grey
    }

    /// <summary>
    /// Default Error Codes representing the possible kind of error(s)
    /// </summary>
    public enum GuiErrorStatus
    {
        /// <summary>
        /// No error occurred
        /// </summary>
        NoError = 0,
        /// <summary>
        /// Error is not known
        /// </summary>
        UnknownError = 1,
        /// <summary>
        /// No internet connection found
        /// </summary>
        NoInternetAvailable = 2,
        /// <summary>
        /// Connection to server failed
        /// </summary>
        ConnectionToServerFailed = 3,
        /// <summary>
        /// The CRC error.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
        CrcError = 4,
        /// <summary>
        ///  Error case: The quota exceeded.
        /// </summary>
        StoreExceeded = 5,
        /// <summary>
        /// The file save error.
        /// </summary>
        FileSaveError = 6,
        /// <summary>
        /// The file transfer was aborted.
        /// </summary>
        ActionAborted = 7,
    }
}
