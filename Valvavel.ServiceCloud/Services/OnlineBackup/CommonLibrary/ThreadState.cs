using System;

#if CODE_ANALYSIS
using System.Diagnostics.CodeAnalysis;
#endif

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary
{
    /// <summary>
    /// Provides an enumerator for states of a thread.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification = "Enumeration Flags not necessary here.")]
    internal enum ThreadState
    {
        /// <summary>
        /// Thread is started.
        /// </summary>
        Started,

        /// <summary>
        /// Thread is stopped.
        /// </summary>
        Stopped,

        /// <summary>
        /// Thread is stopping.
        /// </summary>
        Stopping
    }
}
