namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("nt.directorsSign.person", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class ntdirectorsSignperson1 {
        
        private stringItemType ntdirectorsSignpersontitleField;
        
        private stringItemType ntdirectorsSignpersonfirstnameField;
        
        private stringItemType ntdirectorsSignpersonnameField;
        
        private stringItemType ntdirectorsSignpersonfunctionField;
        
        private stringItemType ntdirectorsSignpersonotherattributesField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.person.title", IsNullable=true, Order=0)]
        public stringItemType ntdirectorsSignpersontitle {
            get {
                return this.ntdirectorsSignpersontitleField;
            }
            set {
                this.ntdirectorsSignpersontitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.person.firstname", IsNullable=true, Order=1)]
        public stringItemType ntdirectorsSignpersonfirstname {
            get {
                return this.ntdirectorsSignpersonfirstnameField;
            }
            set {
                this.ntdirectorsSignpersonfirstnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.person.name", IsNullable=true, Order=2)]
        public stringItemType ntdirectorsSignpersonname {
            get {
                return this.ntdirectorsSignpersonnameField;
            }
            set {
                this.ntdirectorsSignpersonnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.person.function", IsNullable=true, Order=3)]
        public stringItemType ntdirectorsSignpersonfunction {
            get {
                return this.ntdirectorsSignpersonfunctionField;
            }
            set {
                this.ntdirectorsSignpersonfunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.person.otherattributes", IsNullable=true, Order=4)]
        public stringItemType ntdirectorsSignpersonotherattributes {
            get {
                return this.ntdirectorsSignpersonotherattributesField;
            }
            set {
                this.ntdirectorsSignpersonotherattributesField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class hbsttransfer1 {
        
        private hbsttransferkind1 hbsttransferkindField;
        
        private hbsttransferbsAss1[] hbsttransferbsAssField;
        
        private hbsttransferbsEqLiab1[] hbsttransferbsEqLiabField;
        
        private hbsttransferisChangeNetIncome1[] hbsttransferisChangeNetIncomeField;
        
        private stringItemType hbsttransfercommentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind", IsNullable=true, Order=0)]
        public hbsttransferkind1 hbsttransferkind {
            get {
                return this.hbsttransferkindField;
            }
            set {
                this.hbsttransferkindField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsAss", IsNullable=true, Order=1)]
        public hbsttransferbsAss1[] hbsttransferbsAss {
            get {
                return this.hbsttransferbsAssField;
            }
            set {
                this.hbsttransferbsAssField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsEqLiab", IsNullable=true, Order=2)]
        public hbsttransferbsEqLiab1[] hbsttransferbsEqLiab {
            get {
                return this.hbsttransferbsEqLiabField;
            }
            set {
                this.hbsttransferbsEqLiabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.isChangeNetIncome", IsNullable=true, Order=3)]
        public hbsttransferisChangeNetIncome1[] hbsttransferisChangeNetIncome {
            get {
                return this.hbsttransferisChangeNetIncomeField;
            }
            set {
                this.hbsttransferisChangeNetIncomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.comment", IsNullable=true, Order=4)]
        public stringItemType hbsttransfercomment {
            get {
                return this.hbsttransfercommentField;
            }
            set {
                this.hbsttransfercommentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.kind", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class hbsttransferkind1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType69 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.changeValue", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassification", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassificationChangeValue", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.changeValue", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassification", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassificationChangeValue", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType69 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.bsAss", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class hbsttransferbsAss1 {
        
        private QNameItemType hbsttransferbsAssnameField;
        
        private monetaryItemType hbsttransferbsAsschangeValueActualPeriodField;
        
        private monetaryItemType hbsttransferbsAsschangeValuePreviousPeriodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsAss.name", IsNullable=true, Order=0)]
        public QNameItemType hbsttransferbsAssname {
            get {
                return this.hbsttransferbsAssnameField;
            }
            set {
                this.hbsttransferbsAssnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsAss.changeValueActualPeriod", IsNullable=true, Order=1)]
        public monetaryItemType hbsttransferbsAsschangeValueActualPeriod {
            get {
                return this.hbsttransferbsAsschangeValueActualPeriodField;
            }
            set {
                this.hbsttransferbsAsschangeValueActualPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsAss.changeValuePreviousPeriod", IsNullable=true, Order=2)]
        public monetaryItemType hbsttransferbsAsschangeValuePreviousPeriod {
            get {
                return this.hbsttransferbsAsschangeValuePreviousPeriodField;
            }
            set {
                this.hbsttransferbsAsschangeValuePreviousPeriodField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.bsEqLiab", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class hbsttransferbsEqLiab1 {
        
        private QNameItemType hbsttransferbsEqLiabnameField;
        
        private monetaryItemType hbsttransferbsEqLiabchangeValueActualPeriodField;
        
        private monetaryItemType hbsttransferbsEqLiabchangeValuePreviousPeriodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsEqLiab.name", IsNullable=true, Order=0)]
        public QNameItemType hbsttransferbsEqLiabname {
            get {
                return this.hbsttransferbsEqLiabnameField;
            }
            set {
                this.hbsttransferbsEqLiabnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsEqLiab.changeValueActualPeriod", IsNullable=true, Order=1)]
        public monetaryItemType hbsttransferbsEqLiabchangeValueActualPeriod {
            get {
                return this.hbsttransferbsEqLiabchangeValueActualPeriodField;
            }
            set {
                this.hbsttransferbsEqLiabchangeValueActualPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsEqLiab.changeValuePreviousPeriod", IsNullable=true, Order=2)]
        public monetaryItemType hbsttransferbsEqLiabchangeValuePreviousPeriod {
            get {
                return this.hbsttransferbsEqLiabchangeValuePreviousPeriodField;
            }
            set {
                this.hbsttransferbsEqLiabchangeValuePreviousPeriodField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.isChangeNetIncome", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class hbsttransferisChangeNetIncome1 {
        
        private QNameItemType hbsttransferisChangeNetIncomenameField;
        
        private monetaryItemType hbsttransferisChangeNetIncomechangeValueActualPeriodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.isChangeNetIncome.name", IsNullable=true, Order=0)]
        public QNameItemType hbsttransferisChangeNetIncomename {
            get {
                return this.hbsttransferisChangeNetIncomenameField;
            }
            set {
                this.hbsttransferisChangeNetIncomenameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.isChangeNetIncome.changeValueActualPeriod", IsNullable=true, Order=1)]
        public monetaryItemType hbsttransferisChangeNetIncomechangeValueActualPeriod {
            get {
                return this.hbsttransferisChangeNetIncomechangeValueActualPeriodField;
            }
            set {
                this.hbsttransferisChangeNetIncomechangeValueActualPeriodField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("detailedInformation.accountBalances", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    public partial class detailedInformationaccountBalances1 {
        
        private QNameItemType detailedInformationaccountbalancespositionNameField;
        
        private stringItemType detailedInformationaccountbalancesaccountNumberField;
        
        private stringItemType detailedInformationaccountbalancesaccountDescriptionField;
        
        private monetaryItemType detailedInformationaccountbalancesamountField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detailedInformation.accountbalances.positionName", IsNullable=true, Order=0)]
        public QNameItemType detailedInformationaccountbalancespositionName {
            get {
                return this.detailedInformationaccountbalancespositionNameField;
            }
            set {
                this.detailedInformationaccountbalancespositionNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detailedInformation.accountbalances.accountNumber", IsNullable=true, Order=1)]
        public stringItemType detailedInformationaccountbalancesaccountNumber {
            get {
                return this.detailedInformationaccountbalancesaccountNumberField;
            }
            set {
                this.detailedInformationaccountbalancesaccountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detailedInformation.accountbalances.accountDescription", IsNullable=true, Order=2)]
        public stringItemType detailedInformationaccountbalancesaccountDescription {
            get {
                return this.detailedInformationaccountbalancesaccountDescriptionField;
            }
            set {
                this.detailedInformationaccountbalancesaccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detailedInformation.accountbalances.amount", IsNullable=true, Order=3)]
        public monetaryItemType detailedInformationaccountbalancesamount {
            get {
                return this.detailedInformationaccountbalancesamountField;
            }
            set {
                this.detailedInformationaccountbalancesamountField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ntBanks.trusteeship", Namespace="http://www.xbrl.de/taxonomies/de-fi-2013-04-30", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-fi-2013-04-30")]
    public partial class ntBankstrusteeship {
        
        private stringItemType ntBankstrusteeshipcommentField;
        
        private monetaryItemType ntBankstrusteeshipvalueField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.trusteeship.comment", IsNullable=true, Order=0)]
        public stringItemType ntBankstrusteeshipcomment {
            get {
                return this.ntBankstrusteeshipcommentField;
            }
            set {
                this.ntBankstrusteeshipcommentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.trusteeship.value", IsNullable=true, Order=1)]
        public monetaryItemType ntBankstrusteeshipvalue {
            get {
                return this.ntBankstrusteeshipvalueField;
            }
            set {
                this.ntBankstrusteeshipvalueField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ntBanks.segmGeo", Namespace="http://www.xbrl.de/taxonomies/de-fi-2013-04-30", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-fi-2013-04-30")]
    public partial class ntBankssegmGeo {
        
        private stringItemType ntBankssegmGeonameField;
        
        private monetaryItemType ntBankssegmGeointerestIncomeField;
        
        private monetaryItemType ntBankssegmGeocurrIncomeSharesField;
        
        private monetaryItemType ntBankssegmGeofeeIncomeField;
        
        private monetaryItemType ntBankssegmGeonetTradingIncomeField;
        
        private monetaryItemType ntBankssegmGeootherOpRevenueField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.segmGeo.name", IsNullable=true, Order=0)]
        public stringItemType ntBankssegmGeoname {
            get {
                return this.ntBankssegmGeonameField;
            }
            set {
                this.ntBankssegmGeonameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.segmGeo.interestIncome", IsNullable=true, Order=1)]
        public monetaryItemType ntBankssegmGeointerestIncome {
            get {
                return this.ntBankssegmGeointerestIncomeField;
            }
            set {
                this.ntBankssegmGeointerestIncomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.segmGeo.currIncomeShares", IsNullable=true, Order=2)]
        public monetaryItemType ntBankssegmGeocurrIncomeShares {
            get {
                return this.ntBankssegmGeocurrIncomeSharesField;
            }
            set {
                this.ntBankssegmGeocurrIncomeSharesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.segmGeo.feeIncome", IsNullable=true, Order=3)]
        public monetaryItemType ntBankssegmGeofeeIncome {
            get {
                return this.ntBankssegmGeofeeIncomeField;
            }
            set {
                this.ntBankssegmGeofeeIncomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.segmGeo.netTradingIncome", IsNullable=true, Order=4)]
        public monetaryItemType ntBankssegmGeonetTradingIncome {
            get {
                return this.ntBankssegmGeonetTradingIncomeField;
            }
            set {
                this.ntBankssegmGeonetTradingIncomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.segmGeo.otherOpRevenue", IsNullable=true, Order=5)]
        public monetaryItemType ntBankssegmGeootherOpRevenue {
            get {
                return this.ntBankssegmGeootherOpRevenueField;
            }
            set {
                this.ntBankssegmGeootherOpRevenueField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ntBanks.boardMembers", Namespace="http://www.xbrl.de/taxonomies/de-fi-2013-04-30", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-fi-2013-04-30")]
    public partial class ntBanksboardMembers {
        
        private stringItemType ntBanksboardMemberstypeField;
        
        private monetaryItemType ntBanksboardMembersloansField;
        
        private monetaryItemType ntBanksboardMemberscontingLiabField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.boardMembers.type", IsNullable=true, Order=0)]
        public stringItemType ntBanksboardMemberstype {
            get {
                return this.ntBanksboardMemberstypeField;
            }
            set {
                this.ntBanksboardMemberstypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.boardMembers.loans", IsNullable=true, Order=1)]
        public monetaryItemType ntBanksboardMembersloans {
            get {
                return this.ntBanksboardMembersloansField;
            }
            set {
                this.ntBanksboardMembersloansField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ntBanks.boardMembers.contingLiab", IsNullable=true, Order=2)]
        public monetaryItemType ntBanksboardMemberscontingLiab {
            get {
                return this.ntBanksboardMemberscontingLiabField;
            }
            set {
                this.ntBanksboardMemberscontingLiabField = value;
            }
        }
        
        /// <remarks/>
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum BundeslandSType {
        
        /// <remarks/>
        BW,
        
        /// <remarks/>
        BY,
        
        /// <remarks/>
        BE,
        
        /// <remarks/>
        BB,
        
        /// <remarks/>
        HB,
        
        /// <remarks/>
        HH,
        
        /// <remarks/>
        HE,
        
        /// <remarks/>
        MV,
        
        /// <remarks/>
        ND,
        
        /// <remarks/>
        NW,
        
        /// <remarks/>
        RP,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        SN,
        
        /// <remarks/>
        ST,
        
        /// <remarks/>
        SH,
        
        /// <remarks/>
        TH,
        
        /// <remarks/>
        EC,
        
        /// <remarks/>
        BF,
        
        /// <remarks/>
        BFF,
        
        /// <remarks/>
        CS,
        
        /// <remarks/>
        CD,
        
        /// <remarks/>
        CM,
        
        /// <remarks/>
        DS,
        
        /// <remarks/>
        OP,
        
        /// <remarks/>
        TK,
        
        /// <remarks/>
        ZF,
    }
}
