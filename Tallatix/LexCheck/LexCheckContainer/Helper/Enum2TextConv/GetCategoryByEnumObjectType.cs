/*
 * Turns an owner and object type pair into the German category label written as the Category
 * attribute of each DataSet in the edit-list XML. The owner picks one of three label tables, and
 * the object type then selects a label inside that table. The LohnGehalt table uses the eLoGe
 * members under their own names, while the Faktura and Buchhalter tables reuse the same members as
 * slots with labels of their own. Any owner other than eLoge, ePcFk or eBh, and any object type
 * missing from the chosen table, yields "Unbekannt".
 */
namespace Tallatix.LexCheck.LexCheckContainer.Helper.Enum2TextConv
{
    static class GetCategoryByEnumObjectType
    {
        public static string ToString(eLexCheckItemOwner enItemOwner, eLexCheckItemObjectType enObjectType)
        {
            // Default for every unmatched pair, e.g. owner eAll with any object type, or owner
            // ePcFk with eLoGeFEHLZEITEN, which the Faktura table lacks.
            string retVal = "Unbekannt";

            // The owner has to be read first because the same object type value means different
            // things per owner: eLoGeFIRMA gives "Firma" for eLoge, "Kunde" for ePcFk and
            // "Kontenzuordnung" for eBh.
            switch (enItemOwner)
            {
                case eLexCheckItemOwner.eLoge:

                    // LohnGehalt table with fifteen entries, from eLoGeUndef_ObjectType through
                    // eLogeFIRMA_GLOBAL.
                    switch (enObjectType)
                    {
                        case eLexCheckItemObjectType.eLoGeUndef_ObjectType:
                            retVal = "Undefiniert";
                            break;

                        case eLexCheckItemObjectType.eLoGeMITARBEITER:
                            retVal = "Mitarbeiter";
                            break;

                        case eLexCheckItemObjectType.eLoGeFIRMA:
                            retVal = "Firma";
                            break;

                        case eLexCheckItemObjectType.eLoGeKRANKENKASSE:
                            retVal = "Krankenkasse";
                            break;

                        case eLexCheckItemObjectType.eLoGeSVDTA:
                            retVal = "SV-DTA - Einstellungen";
                            break;

                        case eLexCheckItemObjectType.eLoGeABRECHDAT:
                            retVal = "Abrechnungsdaten";
                            break;

                        case eLexCheckItemObjectType.eLoGeSVMELD:
                            retVal = "SV-Meldungen";
                            break;

                        case eLexCheckItemObjectType.eLoGeFEHLZEITEN:
                            retVal = "Fehlzeiten";
                            break;

                        case eLexCheckItemObjectType.eLoGeKK_KORREKTUR:
                            retVal = "Korrekturen";
                            break;

                        case eLexCheckItemObjectType.eLoGeFLEXI:
                            retVal = "Flexible Altersteilzeit";
                            break;

                        case eLexCheckItemObjectType.eLoGeGUV:
                            retVal = "Gruppenunfallversicherung";
                            break;
                        case eLexCheckItemObjectType.eLoGeALLMA:
                            retVal = "Alle Mitarbeiter";
                            break;
                        case eLexCheckItemObjectType.eLoGeVORTRAEGE_EIGFIRMA:
                            retVal = "Vorträge";
                            break;
                        case eLexCheckItemObjectType.eLogeKK_GESCH_STELLEN:
                            retVal = "Krankenkassen-Geschäftsstellen";
                            break;
                        case eLexCheckItemObjectType.eLogeFIRMA_GLOBAL:
                            retVal = "FirmaGlobal";
                            break;
                    }

                    // Each inner switch ends its owner case here, so an unmatched object type
                    // keeps the default and never reaches another owner's table.
                    break;

                case eLexCheckItemOwner.ePcFk:

                    // Faktura table: only the seven members eLoGeUndef_ObjectType through
                    // eLoGeSVMELD have labels; here eLoGeMITARBEITER stands for "Firma",
                    // eLoGeSVDTA for "Artikel" and eLoGeSVMELD for "Mandanten".
                    switch (enObjectType)
                    {
                        case eLexCheckItemObjectType.eLoGeUndef_ObjectType:
                            retVal = "Undefiniert";
                            break;

                        case eLexCheckItemObjectType.eLoGeMITARBEITER:
                            retVal = "Firma";
                            break;

                        case eLexCheckItemObjectType.eLoGeFIRMA:
                            retVal = "Kunde";
                            break;

                        case eLexCheckItemObjectType.eLoGeKRANKENKASSE:
                            retVal = "Lieferant";
                            break;

                        case eLexCheckItemObjectType.eLoGeSVDTA:
                            retVal = "Artikel";
                            break;

                        case eLexCheckItemObjectType.eLoGeABRECHDAT:
                            retVal = "Material";
                            break;

                        case eLexCheckItemObjectType.eLoGeSVMELD:
                            retVal = "Mandanten";
                            break;
                    }

                    break;

                case eLexCheckItemOwner.eBh:
                    // Buchhalter table with ten entries, eLoGeUndef_ObjectType through eLoGeFLEXI.
                    // Some labels repeat: eLoGeFIRMA and eLoGeKRANKENKASSE both give
                    // "Kontenzuordnung", eLoGeSVDTA and eLoGeABRECHDAT both give
                    // "Eröffnungsbilanz", and eLoGeMITARBEITER and eLoGeKK_KORREKTUR both give
                    // "Umsatzsteuer-Voranmeldung", so a label alone doesn't tell the object type
                    // apart.
                    switch (enObjectType)
                    {
                        case eLexCheckItemObjectType.eLoGeUndef_ObjectType:
                            retVal = "Undefiniert";
                            break;

                        case eLexCheckItemObjectType.eLoGeMITARBEITER:
                            retVal = "Umsatzsteuer-Voranmeldung";
                            break;

                        case eLexCheckItemObjectType.eLoGeFIRMA:
                            retVal = "Kontenzuordnung";
                            break;

                        case eLexCheckItemObjectType.eLoGeKRANKENKASSE:
                            retVal = "Kontenzuordnung";
                            break;

                        case eLexCheckItemObjectType.eLoGeSVDTA:
                            retVal = "Eröffnungsbilanz";
                            break;

                        case eLexCheckItemObjectType.eLoGeABRECHDAT:
                            retVal = "Eröffnungsbilanz";
                            break;

                        case eLexCheckItemObjectType.eLoGeSVMELD:
                            retVal = "EHUG";
                            break;

                        case eLexCheckItemObjectType.eLoGeFEHLZEITEN:
                            retVal = "Tallatix aktuell";
                            break;

                        case eLexCheckItemObjectType.eLoGeKK_KORREKTUR:
                            retVal = "Umsatzsteuer-Voranmeldung";
                            break;

                        case eLexCheckItemObjectType.eLoGeFLEXI:
                            retVal = "Elster Plausibilitätsprüfungen";
                            break;
                    }

                    break;

            }
            return retVal;
        }
    }
}
