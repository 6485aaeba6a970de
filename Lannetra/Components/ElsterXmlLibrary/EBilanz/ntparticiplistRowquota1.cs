namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.particip.listRow.quota", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntparticiplistRowquota1 {
        
        private monetaryItemType ntparticiplistRowquotadirectField;
        
        private monetaryItemType ntparticiplistRowquotaindirectField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.quota.direct", IsNullable=true, Order=0)]
        public monetaryItemType ntparticiplistRowquotadirect {
            get {
                return this.ntparticiplistRowquotadirectField;
            }
            set {
                this.ntparticiplistRowquotadirectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.quota.indirect", IsNullable=true, Order=1)]
        public monetaryItemType ntparticiplistRowquotaindirect {
            get {
                return this.ntparticiplistRowquotaindirectField;
            }
            set {
                this.ntparticiplistRowquotaindirectField = value;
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
