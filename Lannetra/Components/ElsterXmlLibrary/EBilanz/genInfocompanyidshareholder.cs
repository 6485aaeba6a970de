namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholder {
        
        private stringItemType genInfocompanyidshareholdernameField;
        
        private stringItemType genInfocompanyidshareholderidField;
        
        private genInfocompanyidshareholdergroup genInfocompanyidshareholdergroupField;
        
        private positiveIntegerItemType genInfocompanyidshareholdercurrentnumberField;
        
        private stringItemType genInfocompanyidshareholdersignerIdField;
        
        private genInfocompanyidshareholdertaxnumber genInfocompanyidshareholdertaxnumberField;
        
        private stringItemType genInfocompanyidshareholdertaxidField;
        
        private stringItemType genInfocompanyidshareholderWIDField;
        
        private stringItemType genInfocompanyidshareholderProfitDivideKeyField;
        
        private dateItemType genInfocompanyidshareholderProfitDivideKeydateOfunderyearChangeField;
        
        private stringItemType genInfocompanyidshareholderProfitDivideKeyformerkeyField;
        
        private genInfocompanyidshareholderlegalStatus genInfocompanyidshareholderlegalStatusField;
        
        private genInfocompanyidshareholderShareDivideKey genInfocompanyidshareholderShareDivideKeyField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.id", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyidshareholderid {
            get {
                return this.genInfocompanyidshareholderidField;
            }
            set {
                this.genInfocompanyidshareholderidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.group", IsNullable=true, Order=2)]
        public genInfocompanyidshareholdergroup genInfocompanyidshareholdergroup {
            get {
                return this.genInfocompanyidshareholdergroupField;
            }
            set {
                this.genInfocompanyidshareholdergroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.currentnumber", IsNullable=true, Order=3)]
        public positiveIntegerItemType genInfocompanyidshareholdercurrentnumber {
            get {
                return this.genInfocompanyidshareholdercurrentnumberField;
            }
            set {
                this.genInfocompanyidshareholdercurrentnumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.signerId", IsNullable=true, Order=4)]
        public stringItemType genInfocompanyidshareholdersignerId {
            get {
                return this.genInfocompanyidshareholdersignerIdField;
            }
            set {
                this.genInfocompanyidshareholdersignerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.taxnumber", IsNullable=true, Order=5)]
        public genInfocompanyidshareholdertaxnumber genInfocompanyidshareholdertaxnumber {
            get {
                return this.genInfocompanyidshareholdertaxnumberField;
            }
            set {
                this.genInfocompanyidshareholdertaxnumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.taxid", IsNullable=true, Order=6)]
        public stringItemType genInfocompanyidshareholdertaxid {
            get {
                return this.genInfocompanyidshareholdertaxidField;
            }
            set {
                this.genInfocompanyidshareholdertaxidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.WID", IsNullable=true, Order=7)]
        public stringItemType genInfocompanyidshareholderWID {
            get {
                return this.genInfocompanyidshareholderWIDField;
            }
            set {
                this.genInfocompanyidshareholderWIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ProfitDivideKey", IsNullable=true, Order=8)]
        public stringItemType genInfocompanyidshareholderProfitDivideKey {
            get {
                return this.genInfocompanyidshareholderProfitDivideKeyField;
            }
            set {
                this.genInfocompanyidshareholderProfitDivideKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ProfitDivideKey.dateOfunderyearChange", IsNullable=true, Order=9)]
        public dateItemType genInfocompanyidshareholderProfitDivideKeydateOfunderyearChange {
            get {
                return this.genInfocompanyidshareholderProfitDivideKeydateOfunderyearChangeField;
            }
            set {
                this.genInfocompanyidshareholderProfitDivideKeydateOfunderyearChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ProfitDivideKey.formerkey", IsNullable=true, Order=10)]
        public stringItemType genInfocompanyidshareholderProfitDivideKeyformerkey {
            get {
                return this.genInfocompanyidshareholderProfitDivideKeyformerkeyField;
            }
            set {
                this.genInfocompanyidshareholderProfitDivideKeyformerkeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus", IsNullable=true, Order=11)]
        public genInfocompanyidshareholderlegalStatus genInfocompanyidshareholderlegalStatus {
            get {
                return this.genInfocompanyidshareholderlegalStatusField;
            }
            set {
                this.genInfocompanyidshareholderlegalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ShareDivideKey", IsNullable=true, Order=12)]
        public genInfocompanyidshareholderShareDivideKey genInfocompanyidshareholderShareDivideKey {
            get {
                return this.genInfocompanyidshareholderShareDivideKeyField;
            }
            set {
                this.genInfocompanyidshareholderShareDivideKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.SpecialBalanceRequired", IsNullable=true, Order=13)]
        public booleanItemType genInfocompanyidshareholderSpecialBalanceRequired {
            get {
                return this.genInfocompanyidshareholderSpecialBalanceRequiredField;
            }
            set {
                this.genInfocompanyidshareholderSpecialBalanceRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.extensionRequired", IsNullable=true, Order=14)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.group", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholdergroup {
        
        private stringItemType itemField;
        
        private ItemChoiceType28 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.group.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.group.limitedPartner", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.group.unlimitedPartner", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType28 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.org/2003/instance")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.currentnumber", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class positiveIntegerItemType {
        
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
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="positiveInteger")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.taxnumber", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholdertaxnumber : stringItemType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.legalStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholderlegalStatus {
        
        private stringItemType itemField;
        
        private ItemChoiceType29 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.KOER", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.NPB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.NPP", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.PG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType29 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.ShareDivideKey", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholderShareDivideKey {
        
        private genInfocompanyidshareholderShareDivideKeynumerator genInfocompanyidshareholderShareDivideKeynumeratorField;
        
        private genInfocompanyidshareholderShareDivideKeydenominator genInfocompanyidshareholderShareDivideKeydenominatorField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ShareDivideKey.numerator", IsNullable=true, Order=0)]
        public genInfocompanyidshareholderShareDivideKeynumerator genInfocompanyidshareholderShareDivideKeynumerator {
            get {
                return this.genInfocompanyidshareholderShareDivideKeynumeratorField;
            }
            set {
                this.genInfocompanyidshareholderShareDivideKeynumeratorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.shareholder.ShareDivideKey.denominator", IsNullable=true, Order=1)]
        public genInfocompanyidshareholderShareDivideKeydenominator genInfocompanyidshareholderShareDivideKeydenominator {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.ShareDivideKey.numerator", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholderShareDivideKeynumerator : stringItemType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.shareholder.ShareDivideKey.denominator", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidshareholderShareDivideKeydenominator : stringItemType {
    }
}
