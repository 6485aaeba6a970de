using System;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.statementType", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidstatementType {
        
        private stringItemType itemField;
        
        private ItemChoiceType9 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.AB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.AK", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.E", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.EB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.FK", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LAB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LEB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LSB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LZB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.PL", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.S", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.ST", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UBandE", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UJ", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UN", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.ZW", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType9 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.statementType.tax", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidstatementTypetax {
        
        private stringItemType itemField;
        
        private ItemChoiceType10 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.EB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.GHB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.SB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType10 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.accountingStandard", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidaccountingStandard {
        
        private stringItemType itemField;
        
        private ItemChoiceType11 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.AO", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HAOE", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HGB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HGBM", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HIAS", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HKC", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HUS", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.IAS", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.LHR", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.LSR", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.S", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.USG", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType11 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
