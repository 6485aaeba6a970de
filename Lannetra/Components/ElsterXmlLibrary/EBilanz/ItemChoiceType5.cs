namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType5 {
        
        /// <remarks/>
        [XmlEnum("genInfo.report.id.reportElement.allocation.incomeUse.head")]
        genInforeportidreportElementallocationincomeUsehead,
        
        /// <remarks/>
        [XmlEnum("genInfo.report.id.reportElement.allocation.reportElementsLayout.EA")]
        genInforeportidreportElementallocationreportElementsLayoutEA,
        
        /// <remarks/>
        [XmlEnum("genInfo.report.id.reportElement.allocation.reportElementsLayout.EG")]
        genInforeportidreportElementallocationreportElementsLayoutEG,
    }
}
