namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public class bseqLiabequitysubscribedlimitedLiablePartnersdetails1 {
            string idField;
            stringItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnernameField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluefixedField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluevariableField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueaccumLossField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedueField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField;
            monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueCashReceiptsDueDeductedField;

            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnername", IsNullable=true, Order=0)]
            public stringItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnername {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnernameField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnernameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue", IsNullable=true, Order=1)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalue {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.fixed", IsNullable=true, Order=2)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluefixed {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluefixedField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluefixedField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.variable", IsNullable=true, Order=3)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluevariable {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluevariableField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluevariableField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.accumLoss", IsNullable=true, Order=4)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueaccumLoss {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueaccumLossField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueaccumLossField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.due", IsNullable=true, Order=5)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedue {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedueField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedueField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.deficitNotCoveredByCapital", IsNullable=true, Order=6)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapital {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.withdrawalsNotCoveredByCapital", IsNullable=true, Order=7)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapital {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.limitedLiablePartners.details.partnersvalue.CashReceiptsDueDeducted", IsNullable=true, Order=8)]
            public monetaryItemType bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueCashReceiptsDueDeducted {
                get {
                    return this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueCashReceiptsDueDeductedField;
                }
                set {
                    this.bseqLiabequitysubscribedlimitedLiablePartnersdetailspartnersvalueCashReceiptsDueDeductedField = value;
                }
            }
        
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
            public string id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
        }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("kke.unlimitedPartners", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public class kkeunlimitedPartners1 {
            string idField;
            stringItemType kkeunlimitedPartnersnameField;
            booleanItemType kkeunlimitedPartnersnamegroupField;
            stringItemType kkeunlimitedPartnersnamenumberField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountsField;
            kkeunlimitedPartnerssumEquityAccountskinds1[] kkeunlimitedPartnerssumEquityAccountskindsField;

            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.name", IsNullable=true, Order=0)]
            public stringItemType kkeunlimitedPartnersname {
                get {
                    return this.kkeunlimitedPartnersnameField;
                }
                set {
                    this.kkeunlimitedPartnersnameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.name.group", IsNullable=true, Order=1)]
            public booleanItemType kkeunlimitedPartnersnamegroup {
                get {
                    return this.kkeunlimitedPartnersnamegroupField;
                }
                set {
                    this.kkeunlimitedPartnersnamegroupField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.name.number", IsNullable=true, Order=2)]
            public stringItemType kkeunlimitedPartnersnamenumber {
                get {
                    return this.kkeunlimitedPartnersnamenumberField;
                }
                set {
                    this.kkeunlimitedPartnersnamenumberField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts", IsNullable=true, Order=3)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccounts {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountsField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds", IsNullable=true, Order=4)]
            public kkeunlimitedPartnerssumEquityAccountskinds1[] kkeunlimitedPartnerssumEquityAccountskinds {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindsField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindsField = value;
                }
            }
        
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
            public string id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
        }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public class kkeunlimitedPartnerssumEquityAccountskinds1 {
            string idField;
            kkeunlimitedPartnerssumEquityAccountskindsname1 kkeunlimitedPartnerssumEquityAccountskindsnameField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndbeginField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndicomeShareField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField;
            monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField;

            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name", IsNullable=true, Order=0)]
            public kkeunlimitedPartnerssumEquityAccountskindsname1 kkeunlimitedPartnerssumEquityAccountskindsname {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindsnameField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindsnameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd", IsNullable=true, Order=1)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnd {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.begin", IsNullable=true, Order=2)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndbegin {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndbeginField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndbeginField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits", IsNullable=true, Order=3)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddeposits {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.incRealEst", IsNullable=true, Order=4)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEst {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.privateTax", IsNullable=true, Order=5)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTax {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanBookvalue", IsNullable=true, Order=6)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalue {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanOther", IsNullable=true, Order=7)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanOther {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals", IsNullable=true, Order=8)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawals {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.privateTax", IsNullable=true, Order=9)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTax {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.specialExtordExpenses", IsNullable=true, Order=10)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpenses {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.costRealEst", IsNullable=true, Order=11)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEst {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.nonCash", IsNullable=true, Order=12)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCash {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanBookvalue", IsNullable=true, Order=13)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalue {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanOther", IsNullable=true, Order=14)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOther {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.capAdjust6bRes", IsNullable=true, Order=15)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bRes {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.icomeShare", IsNullable=true, Order=16)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndicomeShare {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndicomeShareField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndicomeShareField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.Capitalmovements", IsNullable=true, Order=17)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitalmovements {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.sumYearEnd.CapitaladjustmentOther", IsNullable=true, Order=18)]
            public monetaryItemType kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOther {
                get {
                    return this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField;
                }
                set {
                    this.kkeunlimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField = value;
                }
            }
        
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
            public string id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
        }
}
