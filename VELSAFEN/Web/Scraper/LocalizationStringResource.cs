namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// The user-facing texts and return codes of the MelleRix (AlbeVik) scraper.
    /// </summary>
    internal static class LocalizationStringResource
    {
        internal const string AlbeVik_LoginFailed = "Die Anmeldung bei AlbeVik ist fehlgeschlagen.";
        internal const string AlbeVik_ActionNeeded = "AlbeVik verlangt eine Eingabe auf der Internetseite. Bitte melden Sie sich dort an.";
        internal const string AlbeVik_InternalProcessingError = "AlbeVik meldet einen internen Fehler.";
        internal const string NoSecurityAccountOwnedByCustomer = "Keine Depotposition vorhanden.";
        internal const string BAC_Success = "0010";
        internal const string BAC_0020 = "Auftrag ausgeführt.";
    }
}
