namespace EBalanceWriter
{
    using System.Globalization;
    using System.Linq;
    using System.IO;
    using System.Xml.Linq;

    using EBalanceData.Model;

    /// <summary>
    /// Das Klasse enthalt Funktionen zum Lesen Werte aus der XBRL Instanz.
    /// Zu Jede Gcd oder Gaap Element ist eine XBRL "Regel" mit einem Pfadname für das Gesuchte Wert vorhanden.
    /// </summary>
    public static class XbrlHelper
    {
        /// <summary>
        /// Lesen die CSS Datei aus.
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        /// <returns>CSS als string</returns>
        public static string GetCssText(string fileName)
        {
            // Reads the whole file with the StreamReader default encoding detection; the reader is
            // closed before returning.
            string css;
            using (var sr = new StreamReader(fileName))
            {
                css = sr.ReadToEnd();
            }

            return css;
        }

        /// <summary>
        /// Lesen der Wert aus XBRL im angegebenen Pfad.
        /// Beide Gcd und Gaap verwenden.
        /// </summary>
        /// <param name="xbrl">XBRL Instanz</param>
        /// <param name="xbrlNamespace">Prefix, Namespace des Elements</param>
        /// <param name="idParent">Name des parent element im XBRL Pfad</param>
        /// <param name="idElement">Name des sucht element</param>
        /// <param name="index">
        /// In dem Fall wenn das Element im GCD vervielfachbar ist,
        /// dient das Index für das Suchen nach dem richtigem Wert im XBRL
        /// </param>
        /// <returns>Gesuchte Wert</returns>
        private static string GetXbrlValue(XContainer xbrl, XNamespace xbrlNamespace, string idParent, string idElement, int index)
        {
            // **************************************************************
            // Vorbereitung
            // **************************************************************
            var value = "";

            // An empty string is the result for every missing input, so callers test with
            // IsNullOrEmpty rather than null.
            if (xbrl == null || xbrl.Document == null || string.IsNullOrEmpty(idElement))
            {
                return value;
            }

            // **************************************************************
            // Object referenz erstellen auf das XBRL mit gesuchten Element
            // **************************************************************
            var xbrlElement = xbrl.Document.Root;

            // Element positionieren auf Parent Element falls dieses vorhanden ist.
            if (!string.IsNullOrEmpty(idParent) && xbrlElement != null)
            {
                // The part before the first underscore is a prefix and is dropped; an id with no
                // underscore is used whole, since IndexOf gives -1 and Substring starts at 0.
                // Example: "a_b_c" becomes "b_c".
                var idNode = idParent.Substring(idParent.IndexOf("_", System.StringComparison.CurrentCulture) + 1);
                var xbrlParents = xbrlElement.Descendants(xbrlNamespace + idNode).ToList();

                // An index at or beyond the number of matching parents leaves the search at the
                // document root, so the element is then looked up across the whole instance.
                if (xbrlParents.Count > 0 && xbrlParents.Count > index)
                {
                    xbrlElement = xbrlParents[index];
                }    
            }

            // Element positionieren auf gesuchte Element
            if (xbrlElement != null)
            {
                var idNode = idElement.Substring(idElement.IndexOf("_", System.StringComparison.CurrentCulture) + 1);
                // Only the first matching descendant is taken, so a repeated element without a
                // parent id always yields its first occurrence.
                var xbrlElementFinal = xbrlElement.Descendants(xbrlNamespace + idNode).FirstOrDefault();

                // Elements with child elements are containers, not values, and give an empty
                // result.
                if (xbrlElementFinal != null && xbrlElementFinal.HasElements == false)
                {
                    value = xbrlElementFinal.Value;
                }
            }

            return value;
        }

        /// <summary>
        /// Versucht aus der referenzierte XBRL an entsprechenden Stellen Werte zu lesen
        /// und zu geben diese weiter an die Funktion zurück.
        /// </summary>
        /// <param name="xbrl">Objekt mit dem generierten XBRL</param>
        /// <param name="gcdElement">Element der im XBRL gesucht ist</param>
        /// <returns>Wert aus der XBRL</returns>
        public static string GetXbrlValue(XContainer xbrl, GcdElement gcdElement)
        {
            // **************************************************************
            // Vorbereitung
            // **************************************************************
            var value = "";

            if (gcdElement == null)
            {
                return value;
            }

            // **************************************************************
            // Vorbereitung der benötigten Inhalte
            // **************************************************************
            var idParent = gcdElement.DefinitionParentId;
            var idElement = gcdElement.Id;

            // **************************************************************
            // Wert des angegebenen Elements (gcdElement) interpretieren
            // **************************************************************
            value = GetXbrlValue(xbrl, gcdElement.Namespace, idParent, idElement, gcdElement.Occurrence);

            // Falls der Wert leer ist und es Optionen gibt, Optionen interpretieren
            if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(gcdElement.Value as string))
            {
                var node = gcdElement as GcdElementWithOptions;
                if (node != null)
                {
                    // Gesuchte Optionen vorbereiten, separat nach Komma suchen
                    string[] findOptions = gcdElement.Value.ToString().Split(',');

                    // Ergebnisliste fuer gesuchte Optionen vorbereiten
                    for (int i = 0; i < findOptions.Length; ++i)
                    {
                        var idOption = findOptions[i];
                        // Ids are trimmed before the match, so "a, b" and "a,b" select the same
                        // options; unknown ids are skipped without error.
                        var nodeOption = node.NodeOptions.FirstOrDefault(n => n.Id == idOption.Trim());
                        if (nodeOption != null)
                        {
                            // The separator is added only once a value exists, giving "x, y" with
                            // no leading comma.
                            value += string.IsNullOrEmpty(value) ? "" : ", ";
                            value += nodeOption.Value.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                }
            }

            // Ersatz des Elements Bool True|False
            if (gcdElement.ElementType == EBalanceData.Model.Enums.ElementType.BOOL && !string.IsNullOrEmpty(gcdElement.Value as string))
            {
                // Matching ignores case, so "true", "True" and "TRUE" all become "ja"; any other
                // text passes through as it is.
                if (bool.TrueString.Equals(value, System.StringComparison.OrdinalIgnoreCase))
                {
                    value = "ja";
                }
                else if (bool.FalseString.Equals(value, System.StringComparison.OrdinalIgnoreCase))
                {
                    value = "nein";
                }
            }

            // **************************************************************
            // Rueckgabe
            // **************************************************************
            return value;
        }

        /// <summary>
        /// Versucht aus der referenzierte XBRL an entsprechenden Stellen Werte zu lesen
        /// und zu geben diese weiter an die Funktion zurück.
        /// </summary>
        /// <param name="xbrl">Objekt mit dem generierten XBRL</param>
        /// <param name="gaapElement">Element der im XBRL gesucht ist</param>
        /// <returns>Wert aus der XBRL</returns>
        public static string GetXbrlValue(XContainer xbrl, GaapElement gaapElement)
        {
            // **************************************************************
            // Vorbereitung
            // **************************************************************
            var value = "";

            if (gaapElement == null)
            {
                return value;
            }

            // **************************************************************
            // Vorbereitung der benötigten Inhalte
            // **************************************************************
            var idParent = "";
            var idElement = gaapElement.Id;

            // **************************************************************
            // Wert des angegebenen Elements (gaapElement) interpretieren
            // **************************************************************
            value = GetXbrlValue(xbrl, gaapElement.Namespace, idParent, idElement, 0);

            // **************************************************************
            // Rueckgabe
            // **************************************************************
            return value;
        }

        /// <summary>
        /// Prueft rekursiv ob min. ein Kinder Element einen Item in der XBRL Instanze vorhanden ist.
        /// </summary>
        /// <param name="xbrl">XBRL</param>
        /// <param name="child">Element welches zu pruefen ist</param>
        /// <returns>
        /// true --> min. ein Element ist gefunden
        /// false --> in der XBRL Instanze nichts gefunden
        /// </returns>
        public static bool HasChildrenWithValue(XDocument xbrl, GcdElement child)
        {
            // Vorbereitung
            if (child == null)
            {
                return false;
            }

            // Wenn das aktuelle Element einen Wert besitzt
            // und gleichzeitig ist im XBRL das Element vorhanden
            if (!string.IsNullOrEmpty(GetXbrlValue(xbrl, child)))
            {
                return true;
            }

            // Pruefung rekursiv fuer alle Kind Elemente durchführen
            foreach (var childsNode in child.children)
            {
                if (HasChildrenWithValue(xbrl, (GcdElement)childsNode))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Prueft rekursiv ob min. ein Kinder Element einen Item in der XBRL Instanze vorhanden ist.
        /// </summary>
        /// <param name="xbrl">XBRL</param>
        /// <param name="child">Element welches zu pruefen ist</param>
        /// <returns>
        /// true --> min. ein Element ist gefunden
        /// false --> in der XBRL Instanze nichts gefunden
        /// </returns>
        public static bool HasChildrenWithValue(XDocument xbrl, GaapElement child)
        {
            // Vorbereitung
            if (child == null)
            {
                return false;
            }

            // Wenn das aktuelle Element einen Wert besitzt
            // und gleichzeitig ist im XBRL das Element vorhanden
            if (!string.IsNullOrEmpty(GetXbrlValue(xbrl, child)))
            {
                return true;
            }

            // Pruefung rekursiv fuer alle Kind Elemente durchführen
            foreach (var childsNode in child.children)
            {
                if (HasChildrenWithValue(xbrl, (GaapElement)childsNode))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
