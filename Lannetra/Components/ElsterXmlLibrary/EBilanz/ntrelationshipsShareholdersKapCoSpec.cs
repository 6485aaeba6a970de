namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.relationships.ShareholdersKapCoSpec", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntrelationshipsShareholdersKapCoSpec {
        
        private stringItemType ntrelationshipsShareholdersKapCoSpecNameSeatField;
        
        private monetaryItemType ntrelationshipsShareholdersKapCoSpecIssuedKapField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.ShareholdersKapCoSpec.NameSeat", IsNullable=true, Order=0)]
        public stringItemType ntrelationshipsShareholdersKapCoSpecNameSeat {
            get {
                return this.ntrelationshipsShareholdersKapCoSpecNameSeatField;
            }
            set {
                this.ntrelationshipsShareholdersKapCoSpecNameSeatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.ShareholdersKapCoSpec.IssuedKap", IsNullable=true, Order=1)]
        public monetaryItemType ntrelationshipsShareholdersKapCoSpecIssuedKap {
            get {
                return this.ntrelationshipsShareholdersKapCoSpecIssuedKapField;
            }
            set {
                this.ntrelationshipsShareholdersKapCoSpecIssuedKapField = value;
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
