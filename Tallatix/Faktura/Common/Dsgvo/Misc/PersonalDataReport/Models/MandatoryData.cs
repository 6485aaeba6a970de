// Own code: missing model of this part, written from ReportModel and the XML that 092's RTF generator reads
// (MandatoryInformation: a topic left empty is printed with its default text).
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models
{
    public class MandatoryData
    {
        [XmlElement("ProcessingPurpose")]
        public string ProcessingPurpose { get; set; }

        [XmlElement("Recipient")]
        public string Recipient { get; set; }

        [XmlElement("StoragePeriod")]
        public string StoragePeriod { get; set; }

        [XmlElement("ThirdCountryAndGuarantee")]
        public string ThirdCountryAndGuarantee { get; set; }

        [XmlElement("DataSource")]
        public string DataSource { get; set; }

        [XmlElement("AutomatedDecision")]
        public string AutomatedDecision { get; set; }
    }
}
