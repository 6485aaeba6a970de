namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ItemChoiceType6 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.VAVB")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReportVAVB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.VAkVB")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReportVAkVB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.head")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReporthead,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.kVAVB")]
        genInforeportidreportElementallocationpayablesReceivablesAgeingReportkVAVB,
    }
}
