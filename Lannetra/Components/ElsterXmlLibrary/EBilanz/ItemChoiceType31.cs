namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType31 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportType.reportType.head")]
        genInforeportidreportTypereportTypehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.EB")]
        genInforeportidreportTypereportTypeEB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.EUE")]
        genInforeportidreportTypereportTypeEUE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.GA")]
        genInforeportidreportTypereportTypeGA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.GB")]
        genInforeportidreportTypereportTypeGB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.HF")]
        genInforeportidreportTypereportTypeHF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.JA")]
        genInforeportidreportTypereportTypeJA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.JF")]
        genInforeportidreportTypereportTypeJF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.PB")]
        genInforeportidreportTypereportTypePB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.QF")]
        genInforeportidreportTypereportTypeQF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.S")]
        genInforeportidreportTypereportTypeS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.VP")]
        genInforeportidreportTypereportTypeVP,
    }
}
