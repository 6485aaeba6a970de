namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.company.id.industry.keyType", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidindustrykeyType {
        
        private stringItemType itemField;
        
        private ItemChoiceType25 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.NACE", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.NACE1.1", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.NACE2.0", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.S", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.SIC", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.WZ2003", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.WZ2007", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.WZ2008", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.WZ2012", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.WZ93", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.industry.keyType.industryKey.head", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        [XmlIgnore()]
        public ItemChoiceType25 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(DataType="ID")]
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
