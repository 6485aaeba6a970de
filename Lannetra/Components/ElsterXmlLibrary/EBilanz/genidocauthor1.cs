namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.doc.author", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInfodocauthor1 {
        
        private stringItemType genInfodocauthornameField;
        
        private stringItemType genInfodocauthordeptField;
        
        private genInfodocauthorfunction1 genInfodocauthorfunctionField;
        
        private stringItemType genInfodocauthorcompNameField;
        
        private stringItemType genInfodocauthorstreetField;
        
        private stringItemType genInfodocauthorhouseNoField;
        
        private stringItemType genInfodocauthorzipCodeField;
        
        private stringItemType genInfodocauthorcityField;
        
        private stringItemType genInfodocauthorcountryField;
        
        private stringItemType genInfodocauthorcountryisoCodeField;
        
        private stringItemType genInfodocauthorphoneField;
        
        private stringItemType genInfodocauthorfaxField;
        
        private stringItemType genInfodocauthoreMailField;
        
        private booleanItemType genInfodocauthormainContactPersonField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.name", IsNullable=true, Order=0)]
        public stringItemType genInfodocauthorname {
            get {
                return this.genInfodocauthornameField;
            }
            set {
                this.genInfodocauthornameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.dept", IsNullable=true, Order=1)]
        public stringItemType genInfodocauthordept {
            get {
                return this.genInfodocauthordeptField;
            }
            set {
                this.genInfodocauthordeptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.function", IsNullable=true, Order=2)]
        public genInfodocauthorfunction1 genInfodocauthorfunction {
            get {
                return this.genInfodocauthorfunctionField;
            }
            set {
                this.genInfodocauthorfunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.compName", IsNullable=true, Order=3)]
        public stringItemType genInfodocauthorcompName {
            get {
                return this.genInfodocauthorcompNameField;
            }
            set {
                this.genInfodocauthorcompNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.street", IsNullable=true, Order=4)]
        public stringItemType genInfodocauthorstreet {
            get {
                return this.genInfodocauthorstreetField;
            }
            set {
                this.genInfodocauthorstreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.houseNo", IsNullable=true, Order=5)]
        public stringItemType genInfodocauthorhouseNo {
            get {
                return this.genInfodocauthorhouseNoField;
            }
            set {
                this.genInfodocauthorhouseNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.zipCode", IsNullable=true, Order=6)]
        public stringItemType genInfodocauthorzipCode {
            get {
                return this.genInfodocauthorzipCodeField;
            }
            set {
                this.genInfodocauthorzipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.city", IsNullable=true, Order=7)]
        public stringItemType genInfodocauthorcity {
            get {
                return this.genInfodocauthorcityField;
            }
            set {
                this.genInfodocauthorcityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.country", IsNullable=true, Order=8)]
        public stringItemType genInfodocauthorcountry {
            get {
                return this.genInfodocauthorcountryField;
            }
            set {
                this.genInfodocauthorcountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.country.isoCode", IsNullable=true, Order=9)]
        public stringItemType genInfodocauthorcountryisoCode {
            get {
                return this.genInfodocauthorcountryisoCodeField;
            }
            set {
                this.genInfodocauthorcountryisoCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.phone", IsNullable=true, Order=10)]
        public stringItemType genInfodocauthorphone {
            get {
                return this.genInfodocauthorphoneField;
            }
            set {
                this.genInfodocauthorphoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.fax", IsNullable=true, Order=11)]
        public stringItemType genInfodocauthorfax {
            get {
                return this.genInfodocauthorfaxField;
            }
            set {
                this.genInfodocauthorfaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.eMail", IsNullable=true, Order=12)]
        public stringItemType genInfodocauthoreMail {
            get {
                return this.genInfodocauthoreMailField;
            }
            set {
                this.genInfodocauthoreMailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.mainContactPerson", IsNullable=true, Order=13)]
        public booleanItemType genInfodocauthormainContactPerson {
            get {
                return this.genInfodocauthormainContactPersonField;
            }
            set {
                this.genInfodocauthormainContactPersonField = value;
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.doc.author.function", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInfodocauthorfunction1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType30 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.function.functionType.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.function.functionType.contactPerson", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.doc.author.function.functionType.taxAdvisor", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType30 ItemElementName {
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
}
