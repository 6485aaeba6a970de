namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.Business", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmGeographicalBusiness1 {
        
        private stringItemType ntsegmGeographicalBusinessDescriptionField;
        
        private monetaryItemType ntsegmGeographicalBusinessSalesValueField;
        
        private monetaryItemType ntsegmGeographicalBusinessAssetsField;
        
        private monetaryItemType ntsegmGeographicalBusinesslongTermInvestField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.Description", IsNullable=true, Order=0)]
        public stringItemType ntsegmGeographicalBusinessDescription {
            get {
                return this.ntsegmGeographicalBusinessDescriptionField;
            }
            set {
                this.ntsegmGeographicalBusinessDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.SalesValue", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmGeographicalBusinessSalesValue {
            get {
                return this.ntsegmGeographicalBusinessSalesValueField;
            }
            set {
                this.ntsegmGeographicalBusinessSalesValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.Assets", IsNullable=true, Order=2)]
        public monetaryItemType ntsegmGeographicalBusinessAssets {
            get {
                return this.ntsegmGeographicalBusinessAssetsField;
            }
            set {
                this.ntsegmGeographicalBusinessAssetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.longTermInvest", IsNullable=true, Order=3)]
        public monetaryItemType ntsegmGeographicalBusinesslongTermInvest {
            get {
                return this.ntsegmGeographicalBusinesslongTermInvestField;
            }
            set {
                this.ntsegmGeographicalBusinesslongTermInvestField = value;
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
