namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType36 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.head")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReporthead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.VAVB")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReportVAVB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.VAkVB")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReportVAkVB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.kVAVB")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReportkVAVB,
    }
}
