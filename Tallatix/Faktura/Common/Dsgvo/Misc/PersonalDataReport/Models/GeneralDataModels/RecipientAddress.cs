// Own code: missing model of this part, written from its callers and the XML that 092's RTF generator reads (Client).
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.GeneralDataModels
{
    /// <summary>
    /// The person the report is written to, as the letter's address block.
    /// </summary>
    public class RecipientAddress
    {
        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Adressline1")]
        public string Adressline1 { get; set; }

        [XmlElement("Adressline2")]
        public string Adressline2 { get; set; }
    }
}
