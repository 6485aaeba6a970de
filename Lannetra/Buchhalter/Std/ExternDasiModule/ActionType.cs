/*
 * Action codes with fixed numeric values; 2 to 5 have no member, so casting those numbers gives
 * unnamed values.
 */
using VALVAVEL.Core.v3.Interfaces;
using BHStdInfo;
using Standard.Contracts.LannetraDb.Constants;
using ExternDasiMethodsLib;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;

namespace Lannetra.Buchhalter.Std.ExternDasiModule
{
    public enum ActionType
    {
        Backup = 0,
        Restore = 1,
        /// <summary>
        /// Only silences a code-analysis naming rule for "CanDo"; no runtime effect.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CanDo")]
        CanDoBackup = 6,
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CanDo")]
        CanDoRestore = 7,
    }
}
