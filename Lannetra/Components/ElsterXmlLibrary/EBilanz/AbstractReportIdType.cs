namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportType", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidreportType1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType31 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.EB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.EUE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.GA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.GB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.HF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.JA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.JF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.PB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.QF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportType.reportType.VP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType31 ItemElementName {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidreportStatus1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType32 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportStatus.reportStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportStatus.reportStatus.E", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportStatus.reportStatus.V", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType32 ItemElementName {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.revisionStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidrevisionStatus1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType33 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.B", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.BG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.E", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.G", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.revisionStatus.revisionStatus.I", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType33 ItemElementName {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidreportElement1 {
        
        private stringItemType[] itemsField;
        
        private ItemsChoiceType6[] itemsElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.ARB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.B", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BAK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BAL", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BGWG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.BV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.CFS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EKE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EUEB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EUES", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.EV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.GuV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.GuVMicroBilG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.H", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.KKE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.KS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.L", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.NA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SEF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SGE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SGEB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.SGEP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.STU", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.reportElements.ZL", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public stringItemType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType6[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.ntAss", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidreportElementallocationntAss1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType34 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.ntAss.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.AA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.AB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType34 ItemElementName {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.incomeUse", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidreportElementallocationincomeUse1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType35 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.incomeUse.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.EA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.reportElementsLayout.EG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType35 ItemElementName {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport" +
        "", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidreportElementallocationpayablesReceivablesAgeingReport1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType36 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport" +
            ".head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport" +
            ".VAVB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport" +
            ".VAkVB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.reportElement.allocation.payablesReceivablesAgeingReport" +
            ".kVAVB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType36 ItemElementName {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.statementType", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidstatementType1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType37 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.AB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.AK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.E", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.EB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.FK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LAB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LEB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LSB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.LZB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.PL", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.ST", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UBandE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UJ", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.UN", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.statementType.ZW", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType37 ItemElementName {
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
