namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType30 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.doc.author.function.functionType.head")]
        genInfodocauthorfunctionfunctionTypehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.doc.author.function.functionType.contactPerson")]
        genInfodocauthorfunctionfunctionTypecontactPerson,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.doc.author.function.functionType.taxAdvisor")]
        genInfodocauthorfunctionfunctionTypetaxAdvisor,
    }
}
