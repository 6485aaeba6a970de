namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType39 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.head")]
        genInforeportidaccountingStandardaccountingStandardhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.AO")]
        genInforeportidaccountingStandardaccountingStandardAO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        genInforeportidaccountingStandardaccountingStandardHAOE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.HGB")]
        genInforeportidaccountingStandardaccountingStandardHGB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        genInforeportidaccountingStandardaccountingStandardHGBM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.HIAS")]
        genInforeportidaccountingStandardaccountingStandardHIAS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.HKC")]
        genInforeportidaccountingStandardaccountingStandardHKC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.HUS")]
        genInforeportidaccountingStandardaccountingStandardHUS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.IAS")]
        genInforeportidaccountingStandardaccountingStandardIAS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.LHR")]
        genInforeportidaccountingStandardaccountingStandardLHR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.LSR")]
        genInforeportidaccountingStandardaccountingStandardLSR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.S")]
        genInforeportidaccountingStandardaccountingStandardS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.accountingStandard.accountingStandard.USG")]
        genInforeportidaccountingStandardaccountingStandardUSG,
    }
}
