namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.genInfo.DRS13_32", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntgenInfoDRS13_32 {
        
        private stringItemType ntgenInfoDRS13_32KindOfFailureField;
        
        private stringItemType ntgenInfoDRS13_32periodField;
        
        private monetaryItemType ntgenInfoDRS13_32changeValueField;
        
        private monetaryItemType ntgenInfoDRS13_32accumValueField;
        
        private stringItemType ntgenInfoDRS13_32disclosuresField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_32.KindOfFailure", IsNullable=true, Order=0)]
        public stringItemType ntgenInfoDRS13_32KindOfFailure {
            get {
                return this.ntgenInfoDRS13_32KindOfFailureField;
            }
            set {
                this.ntgenInfoDRS13_32KindOfFailureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_32.period", IsNullable=true, Order=1)]
        public stringItemType ntgenInfoDRS13_32period {
            get {
                return this.ntgenInfoDRS13_32periodField;
            }
            set {
                this.ntgenInfoDRS13_32periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_32.changeValue", IsNullable=true, Order=2)]
        public monetaryItemType ntgenInfoDRS13_32changeValue {
            get {
                return this.ntgenInfoDRS13_32changeValueField;
            }
            set {
                this.ntgenInfoDRS13_32changeValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_32.accumValue", IsNullable=true, Order=3)]
        public monetaryItemType ntgenInfoDRS13_32accumValue {
            get {
                return this.ntgenInfoDRS13_32accumValueField;
            }
            set {
                this.ntgenInfoDRS13_32accumValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS13_32.disclosures", IsNullable=true, Order=4)]
        public stringItemType ntgenInfoDRS13_32disclosures {
            get {
                return this.ntgenInfoDRS13_32disclosuresField;
            }
            set {
                this.ntgenInfoDRS13_32disclosuresField = value;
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
