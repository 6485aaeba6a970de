/*
 * Maps a warning level to the German severity label written as the Severity attribute of each Item
 * element in the edit-list XML.
 */
namespace Tallatix.LexCheck.LexCheckContainer.Helper.Enum2TextConv
{
    static class GetSeverityByEnumWarningLevel
    {
        public static string ToString(eLexCheckItemWarningLevel enWarningLevel)
        {
            string retVal;

            // Kept for any value the switch doesn't name, such as ePlausi_WarningAndInfo or a raw
            // int outside the enum, since the caller casts the stored int without checking it.
            retVal = "Unbekannt";

            switch (enWarningLevel)
            {
                case eLexCheckItemWarningLevel.ePlausi_Undef:
                    retVal = "Undefiniert";
                    break;

                case eLexCheckItemWarningLevel.ePlausi_Info:
                    retVal = "Information";
                    break;

                case eLexCheckItemWarningLevel.ePlausi_Warning:
                    retVal = "Warnung";
                    break;

                case eLexCheckItemWarningLevel.ePlausi_Error:
                    retVal = "Fehler";
                    break;

                case eLexCheckItemWarningLevel.ePlausi_Error_Dont_Save:
                    retVal = "Fehler mit Abbruch";
                    break;
            }

            return retVal;
        }
    }
}
