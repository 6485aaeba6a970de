namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.consideredInConsolidatedStatement", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportidconsideredInConsolidatedStatement1 {
        private stringItemType itemField;
        
        private ItemChoiceType44 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.KF", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.KO", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.U", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.UK", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType44 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
