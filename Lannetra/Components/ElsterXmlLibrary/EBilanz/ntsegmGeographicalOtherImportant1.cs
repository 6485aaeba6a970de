namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.OtherImportant", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmGeographicalOtherImportant1 {
        
        private stringItemType ntsegmGeographicalOtherImportantnameField;
        
        private monetaryItemType ntsegmGeographicalOtherImportantvalueField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.OtherImportant.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmGeographicalOtherImportantname {
            get {
                return this.ntsegmGeographicalOtherImportantnameField;
            }
            set {
                this.ntsegmGeographicalOtherImportantnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.OtherImportant.value", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmGeographicalOtherImportantvalue {
            get {
                return this.ntsegmGeographicalOtherImportantvalueField;
            }
            set {
                this.ntsegmGeographicalOtherImportantvalueField = value;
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
