namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.genInfo.DRS10_41", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntgenInfoDRS10_41 {
        
        private stringItemType ntgenInfoDRS10_41itemsnameField;
        
        private monetaryItemType ntgenInfoDRS10_41valueField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS10_41.itemsname", IsNullable=true, Order=0)]
        public stringItemType ntgenInfoDRS10_41itemsname {
            get {
                return this.ntgenInfoDRS10_41itemsnameField;
            }
            set {
                this.ntgenInfoDRS10_41itemsnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.DRS10_41.value", IsNullable=true, Order=1)]
        public monetaryItemType ntgenInfoDRS10_41value {
            get {
                return this.ntgenInfoDRS10_41valueField;
            }
            set {
                this.ntgenInfoDRS10_41valueField = value;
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
