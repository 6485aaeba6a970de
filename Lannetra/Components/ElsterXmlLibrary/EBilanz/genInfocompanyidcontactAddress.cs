namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.contactAddress", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidcontactAddress {
        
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.internet.url", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class anyURIItemType {
        
        private string valueField;

        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
