namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.directorsSign.person", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntdirectorsSignperson {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransfer {
        
        private hbsttransferkind hbsttransferkindField;
        
        private hbsttransferbsAss[] hbsttransferbsAssField;
        
        private hbsttransferbsEqLiab[] hbsttransferbsEqLiabField;
        
        private hbsttransferisChangeNetIncome[] hbsttransferisChangeNetIncomeField;
        
        private hbsttransfernetProfitUseRecogInTheIncomeStatement[] hbsttransfernetProfitUseRecogInTheIncomeStatementField;
        
        private hbsttransferstatementOfChangesCapitalAccountsPartnership[] hbsttransferstatementOfChangesCapitalAccountsPartnershipField;
        
        private stringItemType hbsttransfercommentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind", IsNullable=true, Order=0)]
        public hbsttransferkind hbsttransferkind {
            get {
                return this.hbsttransferkindField;
            }
            set {
                this.hbsttransferkindField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsAss", IsNullable=true, Order=1)]
        public hbsttransferbsAss[] hbsttransferbsAss {
            get {
                return this.hbsttransferbsAssField;
            }
            set {
                this.hbsttransferbsAssField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.bsEqLiab", IsNullable=true, Order=2)]
        public hbsttransferbsEqLiab[] hbsttransferbsEqLiab {
            get {
                return this.hbsttransferbsEqLiabField;
            }
            set {
                this.hbsttransferbsEqLiabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.isChangeNetIncome", IsNullable=true, Order=3)]
        public hbsttransferisChangeNetIncome[] hbsttransferisChangeNetIncome {
            get {
                return this.hbsttransferisChangeNetIncomeField;
            }
            set {
                this.hbsttransferisChangeNetIncomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.netProfitUseRecogInTheIncomeStatement", IsNullable=true, Order=4)]
        public hbsttransfernetProfitUseRecogInTheIncomeStatement[] hbsttransfernetProfitUseRecogInTheIncomeStatement {
            get {
                return this.hbsttransfernetProfitUseRecogInTheIncomeStatementField;
            }
            set {
                this.hbsttransfernetProfitUseRecogInTheIncomeStatementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.statementOfChangesCapitalAccountsPartnership", IsNullable=true, Order=5)]
        public hbsttransferstatementOfChangesCapitalAccountsPartnership[] hbsttransferstatementOfChangesCapitalAccountsPartnership {
            get {
                return this.hbsttransferstatementOfChangesCapitalAccountsPartnershipField;
            }
            set {
                this.hbsttransferstatementOfChangesCapitalAccountsPartnershipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.comment", IsNullable=true, Order=6)]
        public stringItemType hbsttransfercomment {
            get {
                return this.hbsttransfercommentField;
            }
            set {
                this.hbsttransfercommentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.kind", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransferkind {
        
        private stringItemType itemField;
        
        private ItemChoiceType63 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.changeValue", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassification", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassificationChangeValue", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.changeValue", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassification", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.kind.reclassificationChangeValue", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType63 ItemElementName {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.bsAss", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransferbsAss {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.org/2003/instance")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.bsAss.name", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class QNameItemType {
        
        private System.Xml.XmlQualifiedName valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public System.Xml.XmlQualifiedName Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.bsEqLiab", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransferbsEqLiab {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.isChangeNetIncome", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransferisChangeNetIncome {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.netProfitUseRecogInTheIncomeStatement", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransfernetProfitUseRecogInTheIncomeStatement {
        
        private QNameItemType hbsttransfernetProfitUseRecogInTheIncomeStatementpositionField;
        
        private monetaryItemType hbsttransfernetProfitUseRecogInTheIncomeStatementchangeValueActualPeriodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.netProfitUseRecogInTheIncomeStatement.position", IsNullable=true, Order=0)]
        public QNameItemType hbsttransfernetProfitUseRecogInTheIncomeStatementposition {
            get {
                return this.hbsttransfernetProfitUseRecogInTheIncomeStatementpositionField;
            }
            set {
                this.hbsttransfernetProfitUseRecogInTheIncomeStatementpositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.netProfitUseRecogInTheIncomeStatement.changeValueActualPeriod", IsNullable=true, Order=1)]
        public monetaryItemType hbsttransfernetProfitUseRecogInTheIncomeStatementchangeValueActualPeriod {
            get {
                return this.hbsttransfernetProfitUseRecogInTheIncomeStatementchangeValueActualPeriodField;
            }
            set {
                this.hbsttransfernetProfitUseRecogInTheIncomeStatementchangeValueActualPeriodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("hbst.transfer.statementOfChangesCapitalAccountsPartnership", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class hbsttransferstatementOfChangesCapitalAccountsPartnership {
        
        private QNameItemType hbsttransferstatementOfChangesCapitalAccountsPartnershipPositionField;
        
        private monetaryItemType hbsttransferstatementOfChangesCapitalAccountsPartnershipChangeValueActualPeriodField;
        
        private monetaryItemType hbsttransferstatementOfChangesCapitalAccountsPartnershipchangeValuePreviousPeriodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.statementOfChangesCapitalAccountsPartnership.Position", IsNullable=true, Order=0)]
        public QNameItemType hbsttransferstatementOfChangesCapitalAccountsPartnershipPosition {
            get {
                return this.hbsttransferstatementOfChangesCapitalAccountsPartnershipPositionField;
            }
            set {
                this.hbsttransferstatementOfChangesCapitalAccountsPartnershipPositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.statementOfChangesCapitalAccountsPartnership.ChangeValueActualPeriod", IsNullable=true, Order=1)]
        public monetaryItemType hbsttransferstatementOfChangesCapitalAccountsPartnershipChangeValueActualPeriod {
            get {
                return this.hbsttransferstatementOfChangesCapitalAccountsPartnershipChangeValueActualPeriodField;
            }
            set {
                this.hbsttransferstatementOfChangesCapitalAccountsPartnershipChangeValueActualPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hbst.transfer.statementOfChangesCapitalAccountsPartnership.changeValuePreviousPeriod", IsNullable=true, Order=2)]
        public monetaryItemType hbsttransferstatementOfChangesCapitalAccountsPartnershipchangeValuePreviousPeriod {
            get {
                return this.hbsttransferstatementOfChangesCapitalAccountsPartnershipchangeValuePreviousPeriodField;
            }
            set {
                this.hbsttransferstatementOfChangesCapitalAccountsPartnershipchangeValuePreviousPeriodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("detailedInformation.accountBalances", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class detailedInformationaccountBalances {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class bseqLiabequitysubscribedunlimitedLiablePartnersdetails1 {
        
        private stringItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnernameField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixedField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariableField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLossField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedueField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField;
        
        private monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeductedField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnername", IsNullable=true, Order=0)]
        public stringItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnername {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnernameField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue", IsNullable=true, Order=1)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalue {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.fixed", IsNullable=true, Order=2)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixed {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixedField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.variable", IsNullable=true, Order=3)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariable {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariableField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.accumLoss", IsNullable=true, Order=4)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLoss {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLossField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLossField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.due", IsNullable=true, Order=5)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedue {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedueField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.deficitNotCoveredByCapital", IsNullable=true, Order=6)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapital {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.withdrawalsNotCoveredByCapital", IsNullable=true, Order=7)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapital {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.cashReceiptsDueDeducted", IsNullable=true, Order=8)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeducted {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeductedField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeductedField = value;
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
}
