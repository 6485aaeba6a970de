using System.Runtime.InteropServices;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Elster Program Ids
    /// Logo Standard = 0
    /// Logo Professional = 1
    /// Buhalino Standard = 2
    /// Buhalino Professional = 3
    /// Bueroeasy = 4
    /// Quickbooks = 5
    /// Finanzmanager = 6
    /// </summary>
    [ComVisible(true)]
    [Guid("64B9147F-81A5-47F4-A3E8-1D63E3E3E37A")]
    public enum ElsterProgramId
    {
        /// <summary>
        /// ProgramId für LoGe Standard.
        /// Achtung, wird für Elstam nicht unterstützt
        /// </summary>
        LogeStd,

        /// <summary>
        /// ProgramId für LoGe Profiversion
        /// </summary>
        LogePro,

        /// <summary>
        /// ProgramId für Buhalino Standard Version
        /// </summary>
        BuhaStd,

        /// <summary>
        /// ProgramId für Buhalino Profiversion
        /// </summary>
        BuhaPro,

        /// <summary>
        /// ProgramId für bueroeasy 2010
        /// </summary>
        Bueroeasy,

        /// <summary>
        /// ProgramId für Quickbooks(unterstützt keine ELSTER-Verfahren)
        /// </summary>
        Quickbooks,

        /// <summary>
        /// ProgramId für Finanzmanager(unterstützt nur ELSTER-Verfahren 'Lohnsteueranmeldung')
        /// </summary>
        Finanzmanager,

        /// <summary>
        /// Programm-Ids der weiteren Anwendungen, wie ElsterActualityCheck und die E-Bilanz sie nennen
        /// </summary>
        Sonstige,
        Desktop_Classic,
        Desktop_2019,
        LxFakturaDesktop,
        Pay,
        Auftrag,
        EBilanzPro,
        EBilanzStandard
    }
}
