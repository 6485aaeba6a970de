namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.particip", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntparticip1 {
        
        private stringItemType ntparticiplistDeposField;
        
        private ntparticiplistRow1 ntparticiplistRowField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listDepos", IsNullable=true, Order=0)]
        public stringItemType ntparticiplistDepos {
            get {
                return this.ntparticiplistDeposField;
            }
            set {
                this.ntparticiplistDeposField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow", IsNullable=true, Order=1)]
        public ntparticiplistRow1 ntparticiplistRow {
            get {
                return this.ntparticiplistRowField;
            }
            set {
                this.ntparticiplistRowField = value;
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
