namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.ratio", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmGeographicalratio1 {
        
        private monetaryItemType ntsegmGeographicalrationameField;
        
        private monetaryItemType ntsegmGeographicalratiodimensionField;
        
        private stringItemType ntsegmGeographicalratiovalueField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio.name", IsNullable=true, Order=0)]
        public monetaryItemType ntsegmGeographicalrationame {
            get {
                return this.ntsegmGeographicalrationameField;
            }
            set {
                this.ntsegmGeographicalrationameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio.dimension", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmGeographicalratiodimension {
            get {
                return this.ntsegmGeographicalratiodimensionField;
            }
            set {
                this.ntsegmGeographicalratiodimensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio.value", IsNullable=true, Order=2)]
        public stringItemType ntsegmGeographicalratiovalue {
            get {
                return this.ntsegmGeographicalratiovalueField;
            }
            set {
                this.ntsegmGeographicalratiovalueField = value;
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
