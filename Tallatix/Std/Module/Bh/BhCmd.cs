using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Tallatix.Std.Module.Bh
{
    /// <summary>
    /// Command ID's for Buchhalter
    /// </summary>
    [ComVisible(true)]
    [Description("Command ID's for Buchhalter")]
    public enum BhCmd
    {
        /// <summary>
        /// None (0) is never added to the navigation bar.
        /// </summary>
        None = 0,
        /// <summary>
        /// Buchhalter Startseite
        /// </summary>
        StartPage = 101,
        /// <summary>
        /// Buchhalter Stapel
        /// </summary>
        Stapel = 102,
        /// <summary>
        /// Buchhalter Journal
        /// </summary>
        Journal = 103,
        /// <summary>
        /// Buchhalter OP Debitoren
        /// </summary>
        OPDebitoren = 104,
        /// <summary>
        /// Buchhalter OP Kreditoren
        /// </summary>
        OPKreditoren = 105,
        /// <summary>
        /// Buchhalter Abschreibungen
        /// </summary>
        Abschreibungen = 106,
        /// <summary>
        /// Buchhalter Jahreswechsel
        /// </summary>
        Jahreswechsel = 107,
        /// <summary>
        /// Berichtszentrale
        /// </summary>
        Berichtszentrale = 108,
    }
}
