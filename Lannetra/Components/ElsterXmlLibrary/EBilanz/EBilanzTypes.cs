using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;


namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType62 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.S" +
            "G")]
        ntsegmBusinesstypepostenartSgmSG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.S" +
            "GJA")]
        ntsegmBusinesstypepostenartSgmSGJA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.S" +
            "GK")]
        ntsegmBusinesstypepostenartSgmSGK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.S" +
            "GS")]
        ntsegmBusinesstypepostenartSgmSGS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.S" +
            "GaU")]
        ntsegmBusinesstypepostenartSgmSGaU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SG")]
        ntsegmBusinesstypepostenartSgmSG1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGK")]
        ntsegmBusinesstypepostenartSgmSGK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGS")]
        ntsegmBusinesstypepostenartSgmSGS1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.head")]
        ntsegmBusinesstypepostenartSgmhead,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType63 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:hbst.transfer.kind.changeValue")]
        hbsttransferkindchangeValue,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:hbst.transfer.kind.reclassifica" +
            "tion")]
        hbsttransferkindreclassification,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:hbst.transfer.kind.reclassifica" +
            "tionChangeValue")]
        hbsttransferkindreclassificationChangeValue,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.changeValue")]
        hbsttransferkindchangeValue1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.head")]
        hbsttransferkindhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.reclassification")]
        hbsttransferkindreclassification1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.reclassificationChangeValue")]
        hbsttransferkindreclassificationChangeValue1,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType64 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.AaR")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhAaR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaEK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaFK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaFK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FO")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.S")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVVK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VkE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVkE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhaEE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEnE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhaEnE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.head")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhtaxAdjustmentItem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.DaEK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhDaEK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.FK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhFK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.VK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.VVK")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhVVK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.contributionSilentPartners")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhcontributionSilentPartners,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.contributionSilentPartnersDeficitItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhcontributionSilentPartnersDeficitItem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.foreignCurrTranslationDiff")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhforeignCurrTranslationDiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.nVgE")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgE1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.nVgV")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnVgV1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.netIncomeLoss")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhnetIncomeLoss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.participationReserves")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhparticipationReserves,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.profitLoss")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhprofitLoss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.profitParticipationCapital")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhprofitParticipationCapital,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.retainedProfitsLoss")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhretainedProfitsLoss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.revenueReserves")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhrevenueReserves,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.subordinatedCapital")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhsubordinatedCapital,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.subordinatedCapitalDeficitItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhsubordinatedCapitalDeficitItem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.taxAdjustmentItem")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhtaxAdjustmentItem1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.unlimitedPartners.sumEquityA" +
            "ccounts.kinds.name.kkvh.uncalledContributionsGenPartner")]
        kkeunlimitedPartnerssumEquityAccountskindsnamekkvhuncalledContributionsGenPartner,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType65 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.AaR")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthAaR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaEK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaFK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.HE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthHE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthKK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VAK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVAK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVVK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVkE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEnE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.head")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthtaxAdjustmentItem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.DaEK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaEK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.DaFK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthDaFK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.FK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.FO")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthFO1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.KK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthKK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.S")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthS1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.VK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.VVK")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVVK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.VkE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthVkE1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.aEE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEE1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.aEnE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthaEnE1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.contributionSilentPartners")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthcontributionSilentPartners,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.contributionSilentPartnersDeficitItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthcontributionSilentPartnersDeficitItem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.foreignCurrtranslationDiff")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthforeignCurrtranslationDiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.nVgE")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgE1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.nVgV")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnVgV1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.netIncomeLoss")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthnetIncomeLoss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.participationReserves")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthparticipationReserves,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.profitLoss")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthprofitLoss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.profitParticipationCapital")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthprofitParticipationCapital,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.retainedProfitsLoss")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthretainedProfitsLoss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.revenueReserves")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthrevenueReserves,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.subordinatedCapital")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthsubordinatedCapital,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.subordinatedCapitalDeficitItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthsubordinatedCapitalDeficitItem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.taxAdjustmentItem")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthtaxAdjustmentItem1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:kke.limitedPartners.sumEquityAcco" +
            "unts.kinds.name.kkth.uncalledContributionsGenPartner")]
        kkelimitedPartnerssumEquityAccountskindsnamekkthuncalledContributionsGenPartner,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType66 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.BgND")]
        ntassDRS12_24GroupNameNDGrpIMBgND,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.UbND")]
        ntassDRS12_24GroupNameNDGrpIMUbND,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd")]
        ntassDRS12_24GroupNameNDGrpIMUsnd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.head")]
        ntassDRS12_24GroupNameNDGrpIMhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.ass.DRS12_24.GroupName.NDGrpIM" +
            ".BgND")]
        ntassDRS12_24GroupNameNDGrpIMBgND1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.ass.DRS12_24.GroupName.NDGrpIM" +
            ".UbND")]
        ntassDRS12_24GroupNameNDGrpIMUbND1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.ass.DRS12_24.GroupName.NDGrpIM" +
            ".Usnd")]
        ntassDRS12_24GroupNameNDGrpIMUsnd1,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType67 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SG")]
        ntsegmBusinesstypepostenartSgmSG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGK")]
        ntsegmBusinesstypepostenartSgmSGK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGS")]
        ntsegmBusinesstypepostenartSgmSGS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.head")]
        ntsegmBusinesstypepostenartSgmhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm" +
            ".SG")]
        ntsegmBusinesstypepostenartSgmSG1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm" +
            ".SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm" +
            ".SGK")]
        ntsegmBusinesstypepostenartSgmSGK1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm" +
            ".SGS")]
        ntsegmBusinesstypepostenartSgmSGS1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm" +
            ".SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU1,
    }
}
