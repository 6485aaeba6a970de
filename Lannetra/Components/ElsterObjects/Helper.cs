using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterSchema.Ebilanz;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Lannetra Util Klasse
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Gibt den Test-Merker für den jeweiligen Steuertyp aus.
        /// </summary>
        /// <param name="elsterTaxType">Elster Steuertyp</param>
        /// <returns></returns>
        public static string GetTestmerker(ElsterTaxType elsterTaxType)
        {
            // Any tax type not listed in the switch returns "0".
            var val = "0";

            switch (elsterTaxType)
            {
                case ElsterTaxType.Lohnsteueranmeldung: val = "700000001"; break;
                case ElsterTaxType.Einkommensteuer: val = "700000004"; break;
                case ElsterTaxType.Koerperschaftsteuer: val = "700000004"; break;
                case ElsterTaxType.Umsatzsteuer: val = "700000004"; break;
                case ElsterTaxType.UmsatzsteuerVorauszahlung: val = "700000001"; break;
                case ElsterTaxType.GewerbesteuerMessbetrag: val = "220002000"; break;
                case ElsterTaxType.UnternehmenssteuerklasseErbschaftssteuer: val = "700000001"; break;
                case ElsterTaxType.Versicherungssteuer: val = "700000004"; break;
                case ElsterTaxType.Grundsteuermessbetrag: val = "700000004"; break;
                case ElsterTaxType.Bodenrichtwert: val = "700000004"; break;
                case ElsterTaxType.AuslaendischeInvestmentErtraege: val = "700000004"; break;
                case ElsterTaxType.ZusammenfassendeMeldung: val = "700000001"; break;
                case ElsterTaxType.Feststellungserklaerung: val = "700000004"; break;
            }
            return val;
        }

        /// <summary>
        /// Gibt gegebenenfalls die klassiche Steuernummer aus der bundeseinheitliche Nummer zurück. Bei den Länder Bremen, Hamburg, Rheinland-Pfalz, Saarland gibt es keine 
        /// Unterschied zwischen den Typen der Steuerende und da für werden hier 11 Zeichen ausgegeben.
        /// </summary>
        /// <param name="fedTaxNumber">Bundeseinheitliche Steuer-Nr</param>
        /// <returns></returns>
        public static string GetClassicTaxNrFromFederalTaxNr(string fedTaxNumber)
        {
            // Null or empty input yields null, and input of any length other than 13 is returned
            // unchanged.
            if (string.IsNullOrEmpty(fedTaxNumber)) { return null; }
            if (fedTaxNumber.Length != 13) { return fedTaxNumber; }

            int type;

            string taxNumber = string.Empty;

            // FaKey reads at most the first three characters, which the length check above
            // guarantees.
            var fa = new FaKey(fedTaxNumber);
            // The index from FaKey selects one of four cut patterns. An index of -1, meaning no
            // known prefix, falls through to type 0.
            switch (fa.BundeslandNr)
            {
                case 0:
                    type = 1;
                    break;
                case 1:
                    type = 2;
                    break;
                case 2:
                    type = 1;
                    break;
                case 3:
                    type = 2;
                    break;
                case 4:
                    type = 1;
                    break;
                case 5:
                    type = 1;
                    break;
                case 6:
                    type = 3;
                    break;
                case 7:
                    type = 2;
                    break;
                case 8:
                    type = 1;
                    break;
                case 9:
                    type = 2;
                    break;
                case 10:
                    type = 1;
                    break;
                case 11:
                    type = 4;
                    break;
                case 12:
                    type = 2;
                    break;
                case 13:
                    type = 2;
                    break;
                case 14:
                    type = 1;
                    break;
                case 15:
                    type = 2;
                    break;
                default:
                    // Type 0 leaves taxNumber as string.Empty, so an unrecognised prefix returns
                    // an empty string rather than null or the input.
                    type = 0;
                    break;
            }

            switch (type)
            {
                case 1:
                    // Type 1 keeps characters 2-3 and 5-12 and drops 0, 1 and 4. By position,
                    // 1234567890123 becomes 3467890123 (10 characters).
                    taxNumber = fedTaxNumber.Substring(2, 11);
                    taxNumber = taxNumber.Substring(0, 2) + taxNumber.Substring(taxNumber.Length - 8, 8);
                    break;
                case 2:
                    // Type 2 keeps characters 1-3 and 5-12 and drops 0 and 4. By position,
                    // 1234567890123 becomes 23467890123 (11 characters).
                    taxNumber = fedTaxNumber.Substring(1, 12);
                    taxNumber = taxNumber.Substring(0, 3) + taxNumber.Substring(taxNumber.Length - 8, 8);
                    break;
                case 3:
                    taxNumber = fedTaxNumber.Substring(2, 11);
                    taxNumber = taxNumber.Substring(0, 2) + taxNumber.Substring(taxNumber.Length - 8, 8);
                    // Type 3 takes the type-1 result and replaces its first character with "0". By
                    // position, 1234567890123 becomes 0467890123.
                    taxNumber = "0" + taxNumber.Substring(taxNumber.Length - 9, 9);

                    break;
                case 4:
                    taxNumber = fedTaxNumber.Substring(2, 11);
                    taxNumber = taxNumber.Substring(0, 2) + taxNumber.Substring(taxNumber.Length - 8, 8);
                    // Type 4 prefixes the type-1 result with "0", giving 11 characters:
                    // 03467890123 by position.
                    taxNumber = "0" + taxNumber;
                    break;
            }

            return taxNumber;
        }

        /// <summary>
        /// Sucht im übergebenen Type nach einen Property der (als XmlEnumAttribute gekennzeichnet ist
        /// und den gleiche Namen wie der XmlEnumAttribute.Name hat. Ist so ein Property vorhanden wird der
        /// für diese Property Enum Wert zurück gegeben (als Object). Ist kein Property vohrhanden liefert die
        /// Methode ein Enum Wert direct anhand des Namen zurück
        /// </summary>
        /// <param name="type">Der Type von das Enum</param>
        /// <param name="enumValue">Der Name von das gesuchte Enum</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static object FromString(Type type, string enumValue)
        {
            // A null type yields null without touching enumValue.
            if (type == null) return null; ;

            try
            {
                // GetFields also returns the enum's instance value field. That field has no
                // XmlEnumAttribute, so it is skipped.
                var fields = type.GetFields();

                foreach (var field in fields)
                {
                    if (field.IsDefined(typeof(XmlEnumAttribute), false))
                    {
                        var xmlEnumAttribute = (XmlEnumAttribute)field.GetCustomAttributes(typeof(XmlEnumAttribute), false)[0];
                        // An XmlEnum name takes precedence over a member name, and the comparison
                        // is case-sensitive.
                        if (xmlEnumAttribute.Name == enumValue)
                        {
                            var obj = field.GetRawConstantValue();
                            return Enum.ToObject(type, obj);
                        }
                    }
                }

                // The fallback accepts member names and numeric strings, case-sensitively. An
                // unknown name, a null enumValue or a non-enum type throws, and that is turned
                // into null below.
                return Enum.Parse(type, enumValue);
            }
            catch (Exception)
            {
                // Callers get null for "no match", and no exception reaches them.
                return null;
            }
        }

        /// <summary>
        /// Konvertiert einen Enum Wert in einen String. Findet der Metode einen XmlEnumAttribute zum angegebenen Enum Wert so 
        /// wird dieses benutzt, ansonsten wird ein Enum.ToString() durchgeführt.
        /// </summary>
        /// <param name="enumeration">Enum Wert</param>
        /// <returns></returns>
        public static string ToString2(this System.Enum enumeration)
        {
            if (enumeration == null) return null;
            // Combined flag values and undefined numbers format as "A, B" or as digits, find no
            // field, and so return the ToString("G") text.
            var fieldInfo = enumeration.GetType().GetField(enumeration.ToString("G"));
            if (fieldInfo == null || !fieldInfo.IsDefined(typeof(XmlEnumAttribute), false))
            {
                return enumeration.ToString("G");
            }

            return ((XmlEnumAttribute)fieldInfo.GetCustomAttributes(typeof(XmlEnumAttribute), false)[0]).Name;
        }

        /// <summary>
        /// Konvertiert den angegebenen Text in die entsprechende byte Array
        /// </summary>
        /// <param name="str">Der angegebenen Text der konvertiert werden soll</param>
        /// <returns></returns>
        public static byte[] GetBytes(string str)
        {
            // An empty string yields null, not an empty array; GetStream maps that null to an
            // empty stream.
            if (string.IsNullOrEmpty(str)) return null;
            // This writes two bytes per UTF-16 code unit in the platform byte order, with no BOM
            // and no encoding step, so "ab" gives 4 bytes.
            var bytes = new byte[str.Length * 2];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Konvertiert den angegebenen Text in ein Stream
        /// </summary>
        /// <param name="str">Der angegebene Text der konvertiert werden soll</param>
        /// <returns></returns>
        public static Stream GetStream(string str)
        {
            // The stream wraps the array directly and starts at position 0.
            return new MemoryStream(GetBytes(str) ?? new byte[0]);
        }

        /// <summary>
        /// Liest ein E-Bilanz-Dokument (Elster-Datei einer Sendung oder Rückgabe) aus dem Stream.
        /// </summary>
        /// <param name="stream">Der Stream mit dem Elster-XML</param>
        /// <returns>Das Elster-Objekt der E-Bilanz</returns>
        public static object DeserializeEbalance(Stream stream)
        {
            return SerializationService.Deserialize(stream, EbilanzStatic.GetTypeOfXml(null));
        }

        /// <summary>
        /// Hilfsklasse um für verschiedene Operationen die Bundeslandnummer einer FA-Nummer zu ermittelnd.
        /// </summary>
        private class FaKey
        {
            /// <summary>
            /// Bundeslandnummer. 
            /// 0-15
            /// </summary>
            internal int BundeslandNr { get; private set; }

            /// <summary>
            /// Erstellt eine neue Instanz von der Klasse FaKey und macht mögliche Zuweisungen basierend auf der Finanzamt-Nummer.
            /// </summary>
            /// <param name="finAmtNr">Die Finanzamt-Nummer. Erwartet wird ein Wert von 13 Zeichen.</param>
            internal FaKey(string finAmtNr)
            {
                // -1 marks an unknown prefix. A later matching test overwrites an earlier one, so
                // the order of these checks decides the result when two patterns match the same
                // number.
                BundeslandNr = -1;

                if (finAmtNr.Substring(0, 2) == "28") { BundeslandNr = 0; }
                // This is a one-character prefix, so any number starting with this digit matches
                // unless a later test also matches.
                if (finAmtNr.Substring(0, 1) == "9") { BundeslandNr = 1; }
                if (finAmtNr.Substring(0, 2) == "11") { BundeslandNr = 2; }
                if (finAmtNr.Substring(0, 2) == "30") { BundeslandNr = 3; }
                if (finAmtNr.Substring(0, 2) == "24") { BundeslandNr = 4; }
                if (finAmtNr.Substring(0, 2) == "22") { BundeslandNr = 5; }
                if (finAmtNr.Substring(0, 2) == "26") { BundeslandNr = 6; }
                if (finAmtNr.Substring(0, 2) == "40") { BundeslandNr = 7; }
                if (finAmtNr.Substring(0, 2) == "23") { BundeslandNr = 8; }
                if (finAmtNr.Substring(0, 1) == "5") { BundeslandNr = 9; }
                if (finAmtNr.Substring(0, 2) == "27") { BundeslandNr = 10; }
                // The third test reads characters 1-2 instead of 0-1 and applies only to numbers
                // not already assigned by the tests above.
                if (finAmtNr.Substring(0, 2) == "01" || finAmtNr.Substring(0, 2) == "10" || (BundeslandNr == -1 && finAmtNr.Substring(1, 2) == "10")) { BundeslandNr = 11; }
                if (finAmtNr.Substring(0, 2) == "32") { BundeslandNr = 12; }
                if (finAmtNr.Substring(0, 2) == "31") { BundeslandNr = 13; }
                if (finAmtNr.Substring(0, 2) == "21") { BundeslandNr = 14; }
                if (finAmtNr.Substring(0, 2) == "41") { BundeslandNr = 15; }
            }
        }

    }
}
