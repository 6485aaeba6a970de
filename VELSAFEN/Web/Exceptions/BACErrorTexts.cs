namespace VELSAFEN.Web.Exceptions
{
    /// <summary>The texts of the scrapers' error messages to the user.</summary>
    public static class BACErrorTexts
    {
        public const string ErrorMsgUnknownUserIDOrPIN = "Benutzerkennung oder PIN unbekannt.";
        public const string ErrorMsgOnlineBankingDisabled = "Der Online-Zugang ist nicht freigegeben.";
        public const string ErrorMSgNo2FAMethodsAvailable = "Es ist kein Verfahren zur Authentifizierung eingerichtet.";
        public const string ErrorMsgWrongCSVFormat = "Die Umsatzdatei hat ein unerwartetes Format.";
        public const string ErrorMsgUnknownError = "Unbekannter Fehler.";
        public const string ErrorMsgTooFewTANsAvailable = "Es sind nicht genug TANs verf\u00fcgbar.";

        public static string GetErrorMessage(string error)
        {
            return error;
        }
    }
}
