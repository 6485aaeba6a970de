/*
 * Loads, on first use, a map from identifier to active-document description out of the XML file
 * named by the application setting "ActiveDocumentDescriptions", and keeps it for the life of the
 * process. XmlSerializer fills a list of ActiveDocumentSerializable entries, and the getter copies
 * each entry's Identifier and ActiveDocument into the dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public static class ActiveDocumentDescriptor
    {
        private static Dictionary<string, string> _ActiveDocumentDescriptions;

        public static IDictionary<string, string> ActiveDocumentDescriptions
        {
            get
            {
                // The map is built only while the field is null; if reading or deserializing
                // throws, nothing is stored and the next access tries again.
                if (_ActiveDocumentDescriptions == null)
                {
                    StringReader stringReader = new StringReader(FileDependencySolver.GetContent("ActiveDocumentDescriptions"));
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ActiveDocumentSerializable>));
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // Prohibit makes the reader throw on any DTD in the content, and a null
                    // resolver keeps it from fetching external resources.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    List<ActiveDocumentSerializable> serializableAdes;
                    using (XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings))
                    {
                        serializableAdes = (List<ActiveDocumentSerializable>)xmlSerializer.Deserialize(xmlReader);
                    }
                    _ActiveDocumentDescriptions = new Dictionary<string, string>();
                    foreach (ActiveDocumentSerializable serializableAd in serializableAdes)
                    {
                        // Dictionary.Add throws ArgumentException on a repeated Identifier and
                        // ArgumentNullException on a null one.
                        _ActiveDocumentDescriptions.Add(serializableAd.Identifier, serializableAd.ActiveDocument);
                    }
                }
                return _ActiveDocumentDescriptions;
            }
        }
    }

    [Serializable]
    public class ActiveDocumentSerializable
    {
        private string _identifier;
        private string _ActiveDocument;

        public string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        public string ActiveDocument
        {
            get { return _ActiveDocument; }
            set { _ActiveDocument = value; }
        }


    }
}
