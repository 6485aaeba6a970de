using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public class bseqLiabequitysubscribedlimitedLiablePartnersdetails
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnername", IsNullable=true, Order=0)]
        public stringItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnername { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue", IsNullable=true, Order=1)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.fixed", IsNullable=true, Order=2)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluefixed { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.variable", IsNullable=true, Order=3)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluevariable { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.accumLoss", IsNullable=true, Order=4)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueaccumLoss { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.due", IsNullable=true, Order=5)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.deficitNotCoveredByCapital", IsNullable=true, Order=6)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapital { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.withdrawalsNotCoveredByCapital", IsNullable=true, Order=7)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapital { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.CashReceiptsDueDeducted", IsNullable=true, Order=8)]
        public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueCashReceiptsDueDeducted { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string id { get; set; }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("kke.unlimitedPartners", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public class kkeunlimitedPartners
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.name", IsNullable=true, Order=0)]
        public stringItemType kkeunlimitedPartnersname { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.name.group", IsNullable=true, Order=1)]
        public booleanItemType kkeunlimitedPartnersnamegroup { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.name.number", IsNullable=true, Order=2)]
        public stringItemType kkeunlimitedPartnersnamenumber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts", IsNullable=true, Order=3)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccounts { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds", IsNullable=true, Order=4)]
        public kkeunlimitedPartnerssumEquityAccountskinds[] kkeunlimitedPartnerssumEquityAccountskinds { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string id { get; set; }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public class kkeunlimitedPartnerssumEquityAccountskinds
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name", IsNullable=true, Order=0)]
        public kkeunlimitedPartnerssumEquityAccountskindsname kkeunlimitedPartnerssumEquityAccountskindsname { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd", IsNullable=true, Order=1)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnd { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.begin", IsNullable=true, Order=2)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndbegin { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits", IsNullable=true, Order=3)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddeposits { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.incRealEst", IsNullable=true, Order=4)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEst { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.privateTax", IsNullable=true, Order=5)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTax { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanBookvalue", IsNullable=true, Order=6)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanOther", IsNullable=true, Order=7)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanOther { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals", IsNullable=true, Order=8)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawals { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.privateTax", IsNullable=true, Order=9)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTax { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.specialExtordExpenses", IsNullable=true, Order=10)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpenses { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.costRealEst", IsNullable=true, Order=11)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEst { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.nonCash", IsNullable=true, Order=12)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCash { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanBookvalue", IsNullable=true, Order=13)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanOther", IsNullable=true, Order=14)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOther { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.capAdjust6bRes", IsNullable=true, Order=15)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bRes { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.icomeShare", IsNullable=true, Order=16)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndicomeShare { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.Capitalmovements", IsNullable=true, Order=17)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitalmovements { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.CapitaladjustmentOther", IsNullable=true, Order=18)]
        public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOther { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string id { get; set; }
    }
}
