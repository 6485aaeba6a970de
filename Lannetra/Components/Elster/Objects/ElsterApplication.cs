/*
 * Holds identifying and path settings of an Elster application and turns them into an XmlDocument
 * by running the object through XmlSerializer into a memory buffer and reading that buffer back.
 */
#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Lannetra.Components.Elster.Interfaces;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    ///     Provides elements from the Elster application. 
    /// </summary>
    public class ElsterApplication : IElsterApplication
    {
        public ElsterProgramId ProgramId { get; set; }

        public string ProgramName { get; set; }

        public string DataPath { get; set; }

        public string ApplicationTitle { get; set; }

        public string MaterialNumber { get; set; }

        public string UserId { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        public XmlDocument ToXml()
        {
            var xmlDocument = new XmlDocument();

            // The serializer is built for ElsterApplication itself, so the XML has its public
            // read/write properties as child elements of an ElsterApplication root.
            var serializer = new XmlSerializer(typeof(ElsterApplication));
            var xsNamespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding its
            // default xsi and xsd declarations to the root element.
            xsNamespaces.Add("", ""); // no namespace

            MemoryStream memoryStream = null;
            try
            {
                memoryStream = new MemoryStream();
                using (var xmlWriter = XmlWriter.Create(memoryStream))
                {
                    serializer.Serialize(xmlWriter, this, xsNamespaces);

                    // The serializer leaves the stream position at its end, so it is moved back to
                    // the start before XmlDocument reads it.
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    xmlDocument.Load(memoryStream);
                    // Clearing the reference means the finally block disposes the stream only when
                    // an exception occurs before the load completes.
                    memoryStream = null;
                }
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Dispose();
                }
            }
            return xmlDocument;
        }
    }
}
