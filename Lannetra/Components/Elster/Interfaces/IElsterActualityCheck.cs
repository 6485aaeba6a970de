using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// For performing an actuality check
    /// </summary>
    [ComVisible(true)]
    [Guid("D2F730F0-98F3-490D-A6BF-9379FCEA8C29")]
    // ReSharper disable once InconsistentNaming
    public interface IElsterActualityCheck
    {
        /// <summary>
        /// EBalance case or other?
        /// </summary>
        bool AppIsEBalance { get; set; }

        /// <summary>
        /// Time interval (n days) for certificate
        /// </summary>
        int DaysToCheck { get; set; }

        /// <summary>
        /// Returns true if the check succeeds
        /// </summary>
        /// <param name="parentWindow">The window handle of the calling application</param>
        /// <param name="exeToShutdown">The executable to shut down</param>
        /// <param name="programId">The calling application's program Id</param>
        /// <returns>Success or error</returns>
        bool IsUpToDate(IntPtr parentWindow, string exeToShutdown, ElsterProgramId programId);
    }
}
