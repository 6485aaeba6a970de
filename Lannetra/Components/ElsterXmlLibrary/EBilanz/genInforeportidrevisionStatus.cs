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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.revisionStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidrevisionStatus {
        
        private stringItemType itemField;
        
        private ItemChoiceType3 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.B", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.BG", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.E", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.G", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.I", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.head", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType3 ItemElementName {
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
