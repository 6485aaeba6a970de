namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <summary>
    /// A Lohnsteuerbescheinigung as the envelope's Nutzdaten hold it: what Elster reads of it (the period's year, its first
    /// and last day as ddMM, the employer's tax number, the employee's IdNr).
    /// </summary>
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class Lohnsteuerbescheinigung : ILstb, ILstbPeriod, ILstbEmployer, ILstbGeneralInfo, INutzdatenItem
    {
        [XmlElement("Jahr")]
        public string Year { get; set; }

        [XmlElement("Beginn")]
        public string PeriodStart { get; set; }

        [XmlElement("Ende")]
        public string PeriodEnd { get; set; }

        [XmlElement("Steuernummer")]
        public string TaxNumber { get; set; }

        public string IdNr { get; set; }

        ILstbPeriod ILstb.Period { get { return this; } }

        ILstbEmployer ILstb.Employer { get { return this; } }

        ILstbGeneralInfo ILstb.GeneralInfo { get { return this; } }
    }
}
