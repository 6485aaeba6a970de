/*
 * XML shape of the report's general section: module name, sender under SenderCompany, and
 * recipient under Client.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.GeneralDataModels
{    
    public class GeneralData
    {
        [XmlElement("SoftwareModule")]
        public string SoftwareModule { get; set; }

        [XmlElement("SenderCompany")]
        public ReturnAddress ReturnAddress { get; set; }

        [XmlElement("Client")]
        public RecipientAddress RecipientAddress { get; set; }
    }
}
