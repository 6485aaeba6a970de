namespace Lannetra.Components.ElsterSchema.Usta
{
// ReSharper disable RedundantUsingDirective
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;

// ReSharper restore RedundantUsingDirective

public static class UstaSchema
{
    #region Public Methods

    /// <summary>
    /// Gets the Type of the ELSTER schema of the UStA using its version.
    /// </summary>
    /// <param name="version">
    /// The Version of ELSTER schema.
    /// </param>
    /// <returns>
    /// Returns Type of the ELSTER schema of the UStA using its version.
    /// </returns>
    public static Type GetTypeOfVersion(string version)
    {
        // Keys are the exact attribute strings, six digits with year and "01"; a string in any
        // other form falls to default.
        switch (version)
        {
            case "200401":
                return typeof(Elster.Schema.V01.Usta2004.Elster);
            case "200501":
                return typeof(Elster.Schema.V01.Usta2005.Elster);
            case "200601":
                return typeof(Elster.Schema.V01.Usta2006.Elster);
            case "200701":
                return typeof(Elster.Schema.V11.Usta2007.Elster);
            case "200801":
                return typeof(Elster.Schema.V11.Usta2008.Elster);
            case "200901":
                return typeof(Elster.Schema.V01.Usta2009.Elster);
            case "201001":
                return typeof(Elster.Schema.V01.Usta2010.Elster);
            case "201101":
                return typeof(Elster.Schema.V01.Usta2011.Elster);
            case "201201":
                return typeof(Elster.Schema.V11.Usta2012.Elster);
            case "201301":
                return typeof(Elster.Schema.V01.Usta2013.Elster);
            case "201401":
                return typeof(ElsterXmlLibrary.Usta2014.Elster);
            case "201501":
                return typeof(Elster.Schema.V01.Usta2015.Elster);
            // Unknown versions throw rather than return null, unlike GetTypeOfXml's not-found
            // case.
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                          "UstASchema::GetTypeOfVersion version:{0} not supported",
                                                          version));
        }
    }

    /// <summary>
    /// Gets the Type of the ELSTER schema of the UStA using its xml data.
    /// </summary>
    /// <param name="xmlData">
    /// The xml data.
    /// </param>
    /// <returns>
    /// Returns the Type of the ELSTER schema of the UStA using its xml data.
    /// </returns>
    public static Type GetTypeOfXml(string xmlData)
    {
        Type returnValue = null;

        var xmldocument = new XmlDocument();
        // With no resolver, LoadXml never fetches external DTDs or entities named in the document.
        xmldocument.XmlResolver = null;
        xmldocument.LoadXml(xmlData);

        // LastChild is used so a leading XML declaration, comment or processing instruction is
        // skipped; the "//" queries search the whole document either way.
        XmlNode node = xmldocument.LastChild;
        XmlNode nodeAnmeldungssteuern = node.SelectSingleNode("//Anmeldungssteuern");

        // Documents without a namespace match the plain name; documents in the ELSTER namespace
        // (or in the V11 models' own) need the prefixed query below.
        if (nodeAnmeldungssteuern == null)
        {
            var namespaceManager = new XmlNamespaceManager(xmldocument.NameTable);
            namespaceManager.AddNamespace("VA", "http://www.elster.de/2002/XMLSchema");
            namespaceManager.AddNamespace("V11", "http://www.elster.de/elsterxml/schema/v11");
            nodeAnmeldungssteuern = node.SelectSingleNode("//VA:Anmeldungssteuern | //V11:Anmeldungssteuern", namespaceManager);
        }

        if (nodeAnmeldungssteuern != null && nodeAnmeldungssteuern.Attributes != null)
        {
            // Throws NullReferenceException if the element has no "version" attribute, and
            // ArgumentException if the version has no case.
            returnValue = GetTypeOfVersion(nodeAnmeldungssteuern.Attributes["version"].InnerText);
        }

        // Stays null when no Anmeldungssteuern element is found in any of these forms.
        return returnValue;
    }

    #endregion
}
}
