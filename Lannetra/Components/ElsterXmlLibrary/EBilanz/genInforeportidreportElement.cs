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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportElement {
        
        private stringItemType[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.ARB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.B", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BA", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BAK", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BAL", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BGWG", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BP", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BV", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.CFS", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EKE", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EUEB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EUES", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EV", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.GuV", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.GuVMicroBilG", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.H", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.KKE", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.KS", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.L", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.NA", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.S", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SA", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SEF", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SGE", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SGEB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SGEP", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.STU", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.ZL", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public stringItemType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
