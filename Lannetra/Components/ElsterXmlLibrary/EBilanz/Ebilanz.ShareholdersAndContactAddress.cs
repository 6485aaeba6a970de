namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidshareholder1 {
        
        private stringItemType genInfocompanyidshareholdernameField;
        
        private stringItemType genInfocompanyidshareholdercurrentnumberField;
        
        private stringItemType genInfocompanyidshareholdersignerIdField;
        
        private genInfocompanyidshareholdertaxnumber1 genInfocompanyidshareholdertaxnumberField;
        
        private stringItemType genInfocompanyidshareholdertaxidField;
        
        private stringItemType genInfocompanyidshareholderWIDField;
        
        private stringItemType genInfocompanyidshareholderProfitDivideKeyField;
        
        private dateItemType genInfocompanyidshareholderProfitDivideKeydateOfunderyearChangeField;
        
        private stringItemType genInfocompanyidshareholderProfitDivideKeyformerkeyField;
        
        private genInfocompanyidshareholderlegalStatus1 genInfocompanyidshareholderlegalStatusField;
        
        private genInfocompanyidshareholderShareDivideKey1 genInfocompanyidshareholderShareDivideKeyField;
        
        private booleanItemType genInfocompanyidshareholderSpecialBalanceRequiredField;
        
        private booleanItemType genInfocompanyidshareholderextensionRequiredField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.name", IsNullable=true, Order=0)]
        public stringItemType genInfocompanyidshareholdername {
            get {
                return this.genInfocompanyidshareholdernameField;
            }
            set {
                this.genInfocompanyidshareholdernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.currentnumber", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyidshareholdercurrentnumber {
            get {
                return this.genInfocompanyidshareholdercurrentnumberField;
            }
            set {
                this.genInfocompanyidshareholdercurrentnumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.signerId", IsNullable=true, Order=2)]
        public stringItemType genInfocompanyidshareholdersignerId {
            get {
                return this.genInfocompanyidshareholdersignerIdField;
            }
            set {
                this.genInfocompanyidshareholdersignerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.taxnumber", IsNullable=true, Order=3)]
        public genInfocompanyidshareholdertaxnumber1 genInfocompanyidshareholdertaxnumber {
            get {
                return this.genInfocompanyidshareholdertaxnumberField;
            }
            set {
                this.genInfocompanyidshareholdertaxnumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.taxid", IsNullable=true, Order=4)]
        public stringItemType genInfocompanyidshareholdertaxid {
            get {
                return this.genInfocompanyidshareholdertaxidField;
            }
            set {
                this.genInfocompanyidshareholdertaxidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.WID", IsNullable=true, Order=5)]
        public stringItemType genInfocompanyidshareholderWID {
            get {
                return this.genInfocompanyidshareholderWIDField;
            }
            set {
                this.genInfocompanyidshareholderWIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ProfitDivideKey", IsNullable=true, Order=6)]
        public stringItemType genInfocompanyidshareholderProfitDivideKey {
            get {
                return this.genInfocompanyidshareholderProfitDivideKeyField;
            }
            set {
                this.genInfocompanyidshareholderProfitDivideKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ProfitDivideKey.dateOfunderyearChange", IsNullable=true, Order=7)]
        public dateItemType genInfocompanyidshareholderProfitDivideKeydateOfunderyearChange {
            get {
                return this.genInfocompanyidshareholderProfitDivideKeydateOfunderyearChangeField;
            }
            set {
                this.genInfocompanyidshareholderProfitDivideKeydateOfunderyearChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ProfitDivideKey.formerkey", IsNullable=true, Order=8)]
        public stringItemType genInfocompanyidshareholderProfitDivideKeyformerkey {
            get {
                return this.genInfocompanyidshareholderProfitDivideKeyformerkeyField;
            }
            set {
                this.genInfocompanyidshareholderProfitDivideKeyformerkeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus", IsNullable=true, Order=9)]
        public genInfocompanyidshareholderlegalStatus1 genInfocompanyidshareholderlegalStatus {
            get {
                return this.genInfocompanyidshareholderlegalStatusField;
            }
            set {
                this.genInfocompanyidshareholderlegalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ShareDivideKey", IsNullable=true, Order=10)]
        public genInfocompanyidshareholderShareDivideKey1 genInfocompanyidshareholderShareDivideKey {
            get {
                return this.genInfocompanyidshareholderShareDivideKeyField;
            }
            set {
                this.genInfocompanyidshareholderShareDivideKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.SpecialBalanceRequired", IsNullable=true, Order=11)]
        public booleanItemType genInfocompanyidshareholderSpecialBalanceRequired {
            get {
                return this.genInfocompanyidshareholderSpecialBalanceRequiredField;
            }
            set {
                this.genInfocompanyidshareholderSpecialBalanceRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.extensionRequired", IsNullable=true, Order=12)]
        public booleanItemType genInfocompanyidshareholderextensionRequired {
            get {
                return this.genInfocompanyidshareholderextensionRequiredField;
            }
            set {
                this.genInfocompanyidshareholderextensionRequiredField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.taxnumber", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidshareholdertaxnumber1 : stringItemType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.legalStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidshareholderlegalStatus1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType56 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.KOER", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.NPB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.NPP", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.PG", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType56 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.ShareDivideKey", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidshareholderShareDivideKey1 {
        
        private genInfocompanyidshareholderShareDivideKeynumerator1 genInfocompanyidshareholderShareDivideKeynumeratorField;
        
        private genInfocompanyidshareholderShareDivideKeydenominator1 genInfocompanyidshareholderShareDivideKeydenominatorField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ShareDivideKey.numerator", IsNullable=true, Order=0)]
        public genInfocompanyidshareholderShareDivideKeynumerator1 genInfocompanyidshareholderShareDivideKeynumerator {
            get {
                return this.genInfocompanyidshareholderShareDivideKeynumeratorField;
            }
            set {
                this.genInfocompanyidshareholderShareDivideKeynumeratorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ShareDivideKey.denominator", IsNullable=true, Order=1)]
        public genInfocompanyidshareholderShareDivideKeydenominator1 genInfocompanyidshareholderShareDivideKeydenominator {
            get {
                return this.genInfocompanyidshareholderShareDivideKeydenominatorField;
            }
            set {
                this.genInfocompanyidshareholderShareDivideKeydenominatorField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.ShareDivideKey.numerator", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidshareholderShareDivideKeynumerator1 : nonNegativeIntegerItemType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.org/2003/instance")]
    public partial class nonNegativeIntegerItemType {
        
        private string precisionField;
        
        private string decimalsField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string decimals {
            get {
                return this.decimalsField;
            }
            set {
                this.decimalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.ShareDivideKey.denominator", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidshareholderShareDivideKeydenominator1 : positiveIntegerItemType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.contactAddress", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public partial class genInfocompanyidcontactAddress1 {
        
        private stringItemType genInfocompanyidcontactAddresspersonField;
        
        private stringItemType genInfocompanyidcontactAddresspersonnameField;
        
        private stringItemType genInfocompanyidcontactAddresspersondeptField;
        
        private stringItemType genInfocompanyidcontactAddresspersonfunctionField;
        
        private stringItemType genInfocompanyidcontactAddresspersonphoneField;
        
        private stringItemType genInfocompanyidcontactAddresspersonfaxField;
        
        private stringItemType genInfocompanyidcontactAddresspersoneMailField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person", IsNullable=true, Order=0)]
        public stringItemType genInfocompanyidcontactAddressperson {
            get {
                return this.genInfocompanyidcontactAddresspersonField;
            }
            set {
                this.genInfocompanyidcontactAddresspersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person.name", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyidcontactAddresspersonname {
            get {
                return this.genInfocompanyidcontactAddresspersonnameField;
            }
            set {
                this.genInfocompanyidcontactAddresspersonnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person.dept", IsNullable=true, Order=2)]
        public stringItemType genInfocompanyidcontactAddresspersondept {
            get {
                return this.genInfocompanyidcontactAddresspersondeptField;
            }
            set {
                this.genInfocompanyidcontactAddresspersondeptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person.function", IsNullable=true, Order=3)]
        public stringItemType genInfocompanyidcontactAddresspersonfunction {
            get {
                return this.genInfocompanyidcontactAddresspersonfunctionField;
            }
            set {
                this.genInfocompanyidcontactAddresspersonfunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person.phone", IsNullable=true, Order=4)]
        public stringItemType genInfocompanyidcontactAddresspersonphone {
            get {
                return this.genInfocompanyidcontactAddresspersonphoneField;
            }
            set {
                this.genInfocompanyidcontactAddresspersonphoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person.fax", IsNullable=true, Order=5)]
        public stringItemType genInfocompanyidcontactAddresspersonfax {
            get {
                return this.genInfocompanyidcontactAddresspersonfaxField;
            }
            set {
                this.genInfocompanyidcontactAddresspersonfaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.contactAddress.person.eMail", IsNullable=true, Order=6)]
        public stringItemType genInfocompanyidcontactAddresspersoneMail {
            get {
                return this.genInfocompanyidcontactAddresspersoneMailField;
            }
            set {
                this.genInfocompanyidcontactAddresspersoneMailField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.org/2003/instance")]
    [System.Xml.Serialization.XmlRootAttribute("eqCh.group_beginning", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class monetaryItemType {
        
        private string precisionField;
        
        private string decimalsField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string decimals {
            get {
                return this.decimalsField;
            }
            set {
                this.decimalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class bseqLiabequitysubscribedunlimitedLiablePartnersdetails {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnername", IsNullable=true, Order=0)]
        public stringItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnername {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnernameField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue", IsNullable=true, Order=1)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalue {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.fixed", IsNullable=true, Order=2)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixed {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixedField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluefixedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.variable", IsNullable=true, Order=3)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariable {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariableField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluevariableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.accumLoss", IsNullable=true, Order=4)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLoss {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLossField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvalueaccumLossField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.due", IsNullable=true, Order=5)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedue {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedueField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.deficitNotCoveredByCapital", IsNullable=true, Order=6)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapital {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluedeficitNotCoveredByCapitalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.withdrawalsNotCoveredByCapital", IsNullable=true, Order=7)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapital {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluewithdrawalsNotCoveredByCapitalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bs.eqLiab.equity.subscribed.unlimitedLiablePartners.details.partnersvalue.cashReceiptsDueDeducted", IsNullable=true, Order=8)]
        public monetaryItemType bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeducted {
            get {
                return this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeductedField;
            }
            set {
                this.bseqLiabequitysubscribedunlimitedLiablePartnersdetailspartnersvaluecashReceiptsDueDeductedField = value;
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
