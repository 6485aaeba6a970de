namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ItemChoiceType58 {
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumDebtCapitalAccounts.kinds.name.head")]
        kkeunlimitedPartnerssumDebtCapitalAccountskindsnamehead,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaFK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaFK,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FO")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFO,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.S")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhS,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VkE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVkE,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhaEE,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEnE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhaEnE,
    }
}
