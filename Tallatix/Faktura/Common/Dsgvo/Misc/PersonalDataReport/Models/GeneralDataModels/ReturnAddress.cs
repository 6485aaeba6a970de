/*
 * Sender block written under SenderCompany. Each property maps to an element of the name given in
 * its attribute, spelled exactly as written there, such as Adressline1.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.GeneralDataModels
{    
    public class ReturnAddress
    {
        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Adressline1")]
        public string Adressline1 { get; set; }

        [XmlElement("Adressline2")]
        public string Adressline2 { get; set; }

        [XmlElement("Telephone")]
        public string Telephone { get; set; }

        [XmlElement("Fax")]
        public string Fax { get; set; }

        [XmlElement("EMail")]
        public string EMail { get; set; }
    }
}
