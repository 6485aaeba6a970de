namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType34 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.ntAss.head")]
        genInforeportidreportElementallocationntAsshead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.allocation.reportElementsLayout.AA")]
        genInforeportidreportElementallocationreportElementsLayoutAA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.allocation.reportElementsLayout.AB")]
        genInforeportidreportElementallocationreportElementsLayoutAB,
    }
}
