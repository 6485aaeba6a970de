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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.ntAss", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportElementallocationntAss {
        
        private stringItemType itemField;
        
        private ItemChoiceType4 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.ntAss.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.AA", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.AB", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType4 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.incomeUse", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportElementallocationincomeUse {
        
        private stringItemType itemField;
        
        private ItemChoiceType5 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.incomeUse.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.EA", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.EG", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType5 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportElementallocationpayablesReceivablesAgeingReport {
        
        private stringItemType itemField;
        
        private ItemChoiceType6 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.VAVB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.VAkVB", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport.kVAVB", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType6 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.contingencies", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportElementallocationcontingencies {
        
        private stringItemType itemField;
        
        private ItemChoiceType7 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.contingencies.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.contingencies.inNotes", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.contingencies.toBalance", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType7 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderMicroBilG", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidreportElementallocationfurtherNotesUnderMicroBilG {
        
        private stringItemType itemField;
        
        private ItemChoiceType8 itemElementNameField;
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderBicroBilG.inNotes", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderMicroBilG.head", typeof(stringItemType), IsNullable=true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderMicroBilG.toBalance", typeof(stringItemType), IsNullable=true, Order = 0)]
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
        public ItemChoiceType8 ItemElementName {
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
