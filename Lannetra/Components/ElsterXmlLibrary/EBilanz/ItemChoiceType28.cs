namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType28 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.group.head")]
        genInfocompanyidshareholdergrouphead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.group.limitedPartner")]
        genInfocompanyidshareholdergrouplimitedPartner,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.group.unlimitedPartner")]
        genInfocompanyidshareholdergroupunlimitedPartner,
    }
}
