namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.directorsSign.type", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntdirectorsSigntype {
        
        private stringItemType ntdirectorsSigntypenameField;
        
        private ntdirectorsSignperson ntdirectorsSignpersonField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.type.name", IsNullable=true, Order=0)]
        public stringItemType ntdirectorsSigntypename {
            get {
                return this.ntdirectorsSigntypenameField;
            }
            set {
                this.ntdirectorsSigntypenameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.directorsSign.person", IsNullable=true, Order=1)]
        public ntdirectorsSignperson ntdirectorsSignperson {
            get {
                return this.ntdirectorsSignpersonField;
            }
            set {
                this.ntdirectorsSignpersonField = value;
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
