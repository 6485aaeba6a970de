namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.genInfo.DRS13_29", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntgenInfoDRS13_29 {
        
        private stringItemType ntgenInfoDRS13_29itemsnameField;
        
        private monetaryItemType ntgenInfoDRS13_29valueField;
        
        private stringItemType ntgenInfoDRS13_29disclosuresAktuellField;
        
        private stringItemType ntgenInfoDRS13_29disclosuresFormerField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_29.itemsname", IsNullable=true, Order=0)]
        public stringItemType ntgenInfoDRS13_29itemsname {
            get {
                return this.ntgenInfoDRS13_29itemsnameField;
            }
            set {
                this.ntgenInfoDRS13_29itemsnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_29.value", IsNullable=true, Order=1)]
        public monetaryItemType ntgenInfoDRS13_29value {
            get {
                return this.ntgenInfoDRS13_29valueField;
            }
            set {
                this.ntgenInfoDRS13_29valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_29.disclosuresAktuell", IsNullable=true, Order=2)]
        public stringItemType ntgenInfoDRS13_29disclosuresAktuell {
            get {
                return this.ntgenInfoDRS13_29disclosuresAktuellField;
            }
            set {
                this.ntgenInfoDRS13_29disclosuresAktuellField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_29.disclosuresFormer", IsNullable=true, Order=3)]
        public stringItemType ntgenInfoDRS13_29disclosuresFormer {
            get {
                return this.ntgenInfoDRS13_29disclosuresFormerField;
            }
            set {
                this.ntgenInfoDRS13_29disclosuresFormerField = value;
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
