namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType25 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.NACE")]
        genInfocompanyidindustrykeyTypeindustryKeyNACE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.NACE1.1")]
        genInfocompanyidindustrykeyTypeindustryKeyNACE11,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.NACE2.0")]
        genInfocompanyidindustrykeyTypeindustryKeyNACE20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.S")]
        genInfocompanyidindustrykeyTypeindustryKeyS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.SIC")]
        genInfocompanyidindustrykeyTypeindustryKeySIC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2003")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2007")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2008")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2012")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2012,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.WZ93")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ93,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.head")]
        genInfocompanyidindustrykeyTypeindustryKeyhead,
    }
}
