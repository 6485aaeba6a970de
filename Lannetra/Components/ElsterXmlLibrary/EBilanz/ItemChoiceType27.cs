namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType27 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.taxGroupKstEst.Parent")]
        genInfocompanyidtaxGroupKstEstParent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.taxGroupKstEst.head")]
        genInfocompanyidtaxGroupKstEsthead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.taxGroupKstEst.intermedParent")]
        genInfocompanyidtaxGroupKstEstintermedParent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.taxGroupKstEst.subComp")]
        genInfocompanyidtaxGroupKstEstsubComp,
    }
}
