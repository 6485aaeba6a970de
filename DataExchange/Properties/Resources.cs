// Own code: the resources of this part (texts and the help button's image), which its forms and Datacenter40 use.
using System.Drawing;

namespace DataExchange.Properties
{
    internal static class Resources
    {
        internal static string NoRightsMessage
        {
            get { return "Ihnen fehlt die Berechtigung für diese Aktion.\\nBenötigt: {0} {1}"; }
        }

        internal static string RightDataImport { get { return "Datenimport"; } }

        internal static string RightDataExport { get { return "Datenexport"; } }

        internal static string textExportDurchfuhren { get { return "Export durchführen"; } }

        internal static string textImportDurchfuhren { get { return "Import durchführen"; } }

        internal static string messageWrongEmailAddress { get { return "Bitte geben Sie eine gültige E-Mail-Adresse an."; } }

        internal static string NoAllocationMessageTitle { get { return "Keine Zuordnung"; } }

        internal static string NoAllocationMessageBH { get { return "Diese Firma ist keiner Firma des Buchhalters zugeordnet."; } }

        internal static string NoAllocationMessageLG { get { return "Diese Firma ist keiner Firma der Lohnbuchhaltung zugeordnet."; } }

        internal static string DeallocateMessageTitle { get { return "Zuordnung aufheben"; } }

        internal static string DeallocateMessageBH { get { return "Soll die Zuordnung zur Firma des Buchhalters aufgehoben werden?"; } }

        internal static string DeallocateMessageLG { get { return "Soll die Zuordnung zur Firma der Lohnbuchhaltung aufgehoben werden?"; } }

        internal static Bitmap help { get { return SystemIcons.Question.ToBitmap(); } }

        internal static Bitmap help2006 { get { return SystemIcons.Question.ToBitmap(); } }
    }
}
