namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    [System.Xml.Serialization.XmlRootAttribute("kke.limitedPartners", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class kkelimitedPartners1
    {

        private stringItemType kkelimitedPartnersnameField;

        private booleanItemType kkelimitedPartnersnamegroupField;

        private stringItemType kkelimitedPartnersnamenumberField;

        private monetaryItemType kkelimitedPartnerssumEquityAccountsField;

        private kkelimitedPartnerssumEquityAccountskinds1[] kkelimitedPartnerssumEquityAccountskindsField;

        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.name", IsNullable = true, Order = 0)]
        public stringItemType kkelimitedPartnersname
        {
            get
            {
                return this.kkelimitedPartnersnameField;
            }
            set
            {
                this.kkelimitedPartnersnameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.name.group", IsNullable = true, Order = 1)]
        public booleanItemType kkelimitedPartnersnamegroup
        {
            get
            {
                return this.kkelimitedPartnersnamegroupField;
            }
            set
            {
                this.kkelimitedPartnersnamegroupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.name.number", IsNullable = true, Order = 2)]
        public stringItemType kkelimitedPartnersnamenumber
        {
            get
            {
                return this.kkelimitedPartnersnamenumberField;
            }
            set
            {
                this.kkelimitedPartnersnamenumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts", IsNullable = true, Order = 3)]
        public monetaryItemType kkelimitedPartnerssumEquityAccounts
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountsField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds", IsNullable = true, Order = 4)]
        public kkelimitedPartnerssumEquityAccountskinds1[] kkelimitedPartnerssumEquityAccountskinds
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindsField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindsField = value;
            }
        }

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("kke.limitedPartners.sumEquityAccounts.kinds", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class kkelimitedPartnerssumEquityAccountskinds1
    {

        private kkelimitedPartnerssumEquityAccountskindsname1 kkelimitedPartnerssumEquityAccountskindsnameField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name", IsNullable = true, Order = 0)]
        public kkelimitedPartnerssumEquityAccountskindsname1 kkelimitedPartnerssumEquityAccountskindsname
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindsnameField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindsnameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd", IsNullable = true, Order = 1)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnd
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.begin", IsNullable = true, Order = 2)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndbegin
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndbeginField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndbeginField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits", IsNullable = true, Order = 3)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddeposits
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.incRealEst", IsNullable = true, Order = 4)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEst
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsincRealEstField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.privateTax", IsNullable = true, Order = 5)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTax
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositsprivateTaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanBookvalue", IsNullable = true, Order = 6)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalue
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanBookvalueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.deposits.tanOther", IsNullable = true, Order = 7)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOther
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEnddepositstanOtherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals", IsNullable = true, Order = 8)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawals
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.privateTax", IsNullable = true, Order = 9)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTax
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsprivateTaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.specialExtordExpenses", IsNullable = true, Order = 10)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpenses
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsspecialExtordExpensesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.costRealEst", IsNullable = true, Order = 11)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEst
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalscostRealEstField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.nonCash", IsNullable = true, Order = 12)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCash
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalsnonCashField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanBookvalue", IsNullable = true, Order = 13)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalue
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanBookvalueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.withdrawals.tanOther", IsNullable = true, Order = 14)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOther
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndwithdrawalstanOtherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.capAdjust6bRes", IsNullable = true, Order = 15)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bRes
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndcapAdjust6bResField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.icomeShare", IsNullable = true, Order = 16)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShare
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShareField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndicomeShareField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.Capitalmovements", IsNullable = true, Order = 17)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovements
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndCapitalmovementsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.sumYearEnd.CapitaladjustmentOther", IsNullable = true, Order = 18)]
        public monetaryItemType kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOther
        {
            get
            {
                return this.kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField;
            }
            set
            {
                this.kkelimitedPartnerssumEquityAccountskindssumYearEndCapitaladjustmentOtherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class kkeunlimitedPartnerssumEquityAccountskindsname1
    {

        private stringItemType itemField;

        private ItemChoiceType64 itemElementNameField;

        private string idField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.AaR", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaFK", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FO", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.S", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VkE", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEE", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.aEnE", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.head", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem", typeof(stringItemType), IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.DaEK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.FK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.VVK", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.contributionSilentPartners", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.contributionSilentPartnersDeficitItem", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.foreignCurrTranslationDiff", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgE", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.nVgV", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.netIncomeLoss", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.participationReserves", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.profitLoss", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.profitParticipationCapital", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.retainedProfitsLoss", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.revenueReserves", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.subordinatedCapital", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.subordinatedCapitalDeficitItem", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.taxAdjustmentItem", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlElementAttribute("kke.unlimitedPartners.sumEquityAccounts.kinds.name.kkvh.uncalledContributionsGenPartner", typeof(stringItemType), Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true, Order = 0),
			System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType64 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

}
