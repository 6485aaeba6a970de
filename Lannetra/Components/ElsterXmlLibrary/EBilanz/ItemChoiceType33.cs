namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType33 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.revisionStatus.revisionStatus.head")]
        genInforeportidrevisionStatusrevisionStatushead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.revisionStatus.revisionStatus.B")]
        genInforeportidrevisionStatusrevisionStatusB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.revisionStatus.revisionStatus.BG")]
        genInforeportidrevisionStatusrevisionStatusBG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.revisionStatus.revisionStatus.E")]
        genInforeportidrevisionStatusrevisionStatusE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.revisionStatus.revisionStatus.G")]
        genInforeportidrevisionStatusrevisionStatusG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.revisionStatus.revisionStatus.I")]
        genInforeportidrevisionStatusrevisionStatusI,
    }
}
