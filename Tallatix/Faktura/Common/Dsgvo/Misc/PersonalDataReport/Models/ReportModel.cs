/*
 * Root of the XML passed to the report renderer. It has three sections, and the mandatory data is
 * written under the element name MandatoryInformation, not under its property name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.GeneralDataModels;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models
{
    [XmlType("DSVGOAccessRightReport")]
    public class ReportModel
    {
        [XmlElement("GeneralData")]
        public GeneralData GeneralData { get; set; }

        [XmlElement("MandatoryInformation")]
        public MandatoryData MandatoryData { get; set; }

        [XmlElement("PersonalData")]
        public PersonalData PersonalData { get; set; }
    }
}
