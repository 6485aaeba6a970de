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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportStatus {
        
        private stringItemType itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportStatus.reportStatus.E", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportStatus.reportStatus.V", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportStatus.reportStatus.head", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType2 ItemElementName {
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
