namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.company.id.CompanyStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidCompanyStatus {
        
        private stringItemType itemField;
        
        private ItemChoiceType26 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.CompanyStatus.companyStatus.F", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.CompanyStatus.companyStatus.I", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.CompanyStatus.companyStatus.L", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.CompanyStatus.companyStatus.R", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.CompanyStatus.companyStatus.S", typeof(stringItemType), Order=0, IsNullable=true)]
        [XmlElement("genInfo.company.id.CompanyStatus.companyStatus.head", typeof(stringItemType), Order=0, IsNullable=true)]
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
        public ItemChoiceType26 ItemElementName {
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
