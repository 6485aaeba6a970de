namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ItemChoiceType59 {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.AaR")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthAaR,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaEK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaFK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFO,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.HE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthHE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthKK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VAK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVAK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVVK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVkE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEnE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthtaxAdjustmentItem,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaEK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaFK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFO1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthKK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthS1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVVK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVkE1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEE1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEnE1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.contributionSilentPartners")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthcontributionSilentPartners,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.contributionSilentPartnersDeficitItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthcontributionSilentPartnersDeficitItem,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.foreignCurrtranslationDiff")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthforeignCurrtranslationDiff,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.head")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgE1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgV1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.netIncomeLoss")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnetIncomeLoss,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.participationReserves")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthparticipationReserves,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.profitLoss")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthprofitLoss,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.profitParticipationCapital")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthprofitParticipationCapital,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.retainedProfitsLoss")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthretainedProfitsLoss,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.revenueReserves")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthrevenueReserves,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.subordinatedCapital")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthsubordinatedCapital,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.subordinatedCapitalDeficitItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthsubordinatedCapitalDeficitItem,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthtaxAdjustmentItem1,
        
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.uncalledContributionsGenPartner")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthuncalledContributionsGenPartner,
    }
}
