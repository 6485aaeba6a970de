namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType29 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.KOER")]
        genInfocompanyidshareholderlegalStatuslegalStatusKOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.NPB")]
        genInfocompanyidshareholderlegalStatuslegalStatusNPB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.NPP")]
        genInfocompanyidshareholderlegalStatuslegalStatusNPP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.PG")]
        genInfocompanyidshareholderlegalStatuslegalStatusPG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.head")]
        genInfocompanyidshareholderlegalStatuslegalStatushead,
    }
}
