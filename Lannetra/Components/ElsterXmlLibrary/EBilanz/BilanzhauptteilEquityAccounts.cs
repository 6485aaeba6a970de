using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [XmlRoot("kke.unlimitedPartners.sumEquityAccounts.kinds.name", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class kkeunlimitedPartnerssumEquityAccountskindsname
    {
        private stringItemType itemField;
        private ItemChoiceType57 itemElementNameField;
        private string idField;

        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.AaR", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaFK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FO", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.S", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VkE", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEE", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEnE", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.contributionSilentPartners", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.contributionSilentPartnersDeficitItem", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.foreignCurrTranslationDiff", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.netIncomeLoss", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.participationReserves", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.profitLoss", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.profitParticipationCapital", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.retainedProfitsLoss", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.revenueReserves", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.subordinatedCapital", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.subordinatedCapitalDeficitItem", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.uncalledContributionsGenPartner", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType57 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [XmlRoot("kke.unlimitedPartners.sumDebtCapitalAccounts.kinds.name", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class kkeunlimitedPartnerssumDebtCapitalAccountskindsname
    {
        private stringItemType itemField;
        private ItemChoiceType58 itemElementNameField;
        private string idField;

        [XmlElement("kke.unlimitedPartners.sumDebtCapitalAccounts.kinds.name.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaFK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FO", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.S", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VkE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEnE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType58 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [XmlRoot("kke.limitedPartners", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class kkelimitedPartners
    {
        private stringItemType kkelimitedPartnersnameField;
        private booleanItemType kkelimitedPartnersnamegroupField;
        private stringItemType kkelimitedPartnersnamenumberField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountsField;
        private kkelimitedPartnerssumEquityAccountskinds[] kkelimitedPartnerssumEquityAccountskindsField;
        private string idField;

        [XmlElement("kke.limitedPartners.name", IsNullable = true, Order = 0)]
        public stringItemType kkelimitedPartnersname
        {
            get { return kkelimitedPartnersnameField; }
            set { kkelimitedPartnersnameField = value; }
        }

        [XmlElement("kke.limitedPartners.name.group", IsNullable = true, Order = 1)]
        public booleanItemType kkelimitedPartnersnamegroup
        {
            get { return kkelimitedPartnersnamegroupField; }
            set { kkelimitedPartnersnamegroupField = value; }
        }

        [XmlElement("kke.limitedPartners.name.number", IsNullable = true, Order = 2)]
        public stringItemType kkelimitedPartnersnamenumber
        {
            get { return kkelimitedPartnersnamenumberField; }
            set { kkelimitedPartnersnamenumberField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts", IsNullable = true, Order = 3)]
        public monetaryItemType kkelimitedPartnerssumEquityAccounts
        {
            get { return kkelimitedPartnerssumEquityAccountsField; }
            set { kkelimitedPartnerssumEquityAccountsField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds", IsNullable = true, Order = 4)]
        public kkelimitedPartnerssumEquityAccountskinds[] kkelimitedPartnerssumEquityAccountskinds
        {
            get { return kkelimitedPartnerssumEquityAccountskindsField; }
            set { kkelimitedPartnerssumEquityAccountskindsField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [XmlRoot("kke.limitedPartners.sumEquityAccounts.kinds", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class kkelimitedPartnerssumEquityAccountskinds
    {
        private kkelimitedPartnerssumEquityAccountskindsname kkelimitedPartnerssumEquityAccountskindsnameField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndbeginField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShareField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField;
        private monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField;
        private string idField;

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.name", IsNullable = true, Order = 0)]
        public kkelimitedPartnerssumEquityAccountskindsname kkelimitedPartnerssumEquityAccountskindsname
        {
            get { return kkelimitedPartnerssumEquityAccountskindsnameField; }
            set { kkelimitedPartnerssumEquityAccountskindsnameField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd", IsNullable = true, Order = 1)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnd
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.begin", IsNullable = true, Order = 2)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndbegin
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndbeginField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndbeginField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits", IsNullable = true, Order = 3)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddeposits
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.incRealEst", IsNullable = true, Order = 4)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEst
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.privateTax", IsNullable = true, Order = 5)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTax
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanBookvalue", IsNullable = true, Order = 6)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalue
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanOther", IsNullable = true, Order = 7)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOther
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals", IsNullable = true, Order = 8)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawals
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.privateTax", IsNullable = true, Order = 9)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTax
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.specialExtordExpenses", IsNullable = true, Order = 10)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpenses
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.costRealEst", IsNullable = true, Order = 11)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEst
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.nonCash", IsNullable = true, Order = 12)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCash
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanBookvalue", IsNullable = true, Order = 13)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalue
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanOther", IsNullable = true, Order = 14)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOther
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.capAdjust6bRes", IsNullable = true, Order = 15)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bRes
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.icomeShare", IsNullable = true, Order = 16)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShare
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShareField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShareField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.Capitalmovements", IsNullable = true, Order = 17)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovements
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField = value; }
        }

        [XmlElement("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.CapitaladjustmentOther", IsNullable = true, Order = 18)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOther
        {
            get { return kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField; }
            set { kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }
}
