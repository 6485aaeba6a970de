/*
 * Resolves which year-specific Elster root type matches a wage-tax filing schema version, either
 * from a version string or from an XML document. GetTypeOfXml parses the text and finds the first
 * Anmeldungssteuern element, with or without the Elster namespace. It then passes that element's
 * version attribute to GetTypeOfVersion, which maps known versions to types and throws for
 * anything else.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Lannetra.Components.ElsterSchema.Lsta
{
    public static class LstaSchema
    {
        /// <summary>
        /// Exact, case-sensitive match on the full code. "201401" yields the Lsta2014 type, while
        /// "2014", "201402" or null reach the default branch and throw ArgumentException.
        /// </summary>
        public static Type GetTypeOfVersion(string version)
        {
            switch (version)
            {
                case "200401":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2004.Elster);
                case "200501":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2005.Elster);
                case "200601":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2006.Elster);
                case "200701":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2007.Elster);
                case "200801":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2008.Elster);
                case "200901":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2009.Elster);
                case "201001":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2010.Elster);
                case "201101":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2011.Elster);
                case "201201":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2012.Elster);
                case "201301":
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2013.Elster);
                case "201401":                    
                    return typeof (Lannetra.Components.ElsterXmlLibrary.Lsta2014.Elster);
                case "201501":
                    return typeof(Lannetra.Components.ElsterXmlLibrary.Lsta2015.Elster);
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "LstaSchema::GetTypeOfVersion version:{0} not supported", version));
            }
        }

        /// <summary>
        /// Returns null when neither lookup finds the element; an unsupported version still throws
        /// from GetTypeOfVersion.
        /// </summary>
        public static Type GetTypeOfXml(string xmlData)
        {
            var b = (Type)null;
            var xmlDocument = new XmlDocument();
            // With no resolver, external entities and DTDs that the input refers to are not
            // fetched while loading.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xmlData);
            var documentElement = xmlDocument.SelectSingleNode("//Anmeldungssteuern");
            if (documentElement == null)
            {
                // Second attempt, for documents whose elements live in the Elster namespace, which
                // the unprefixed query cannot match.
                var uriElster = new Uri("http://www.elster.de/2002/XMLSchema");
                var xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
                xmlNamespaceManager.AddNamespace("el", uriElster.ToString());
                documentElement = xmlDocument.SelectSingleNode("//el:Anmeldungssteuern", xmlNamespaceManager);
            }

            if (documentElement != null && documentElement.Attributes != null)
                b = GetTypeOfVersion(documentElement.Attributes["version"].InnerText);

            return b;
        }
    }
}
