namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ItemChoiceType57 {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.AaR")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhAaR,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaEK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaFK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaFK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FO")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFO,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.S")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVVK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VkE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVkE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhaEE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEnE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhaEnE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhtaxAdjustmentItem,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaEK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVVK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.contributionSilentPartners")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhcontributionSilentPartners,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.contributionSilentPartnersDeficitItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhcontributionSilentPartnersDeficitItem,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.foreignCurrTranslationDiff")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhforeignCurrTranslationDiff,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.head")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgE1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgV1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.netIncomeLoss")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnetIncomeLoss,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.participationReserves")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhparticipationReserves,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.profitLoss")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhprofitLoss,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.profitParticipationCapital")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhprofitParticipationCapital,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.retainedProfitsLoss")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhretainedProfitsLoss,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.revenueReserves")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhrevenueReserves,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.subordinatedCapital")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhsubordinatedCapital,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.subordinatedCapitalDeficitItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhsubordinatedCapitalDeficitItem,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhtaxAdjustmentItem1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.uncalledContributionsGenPartner")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhuncalledContributionsGenPartner,
    }
}
