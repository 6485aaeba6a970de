namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.audit.certificateText.heading", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportauditcertificateTextheading1 {
        private stringItemType itemField;
        
        private ItemChoiceType45 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.BT", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.BV", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.BVA", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.BVKA", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.VV", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.VVA", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateText.heading.VVKA", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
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
        public ItemChoiceType45 ItemElementName {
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.audit.certificateOpinion", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportauditcertificateOpinion1 {
        private stringItemType itemField;
        
        private ItemChoiceType46 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.BVE", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.BVU", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.BVV", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.DU", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.NG", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.U", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.certificateOpinion.certificate.VS", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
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
        public ItemChoiceType46 ItemElementName {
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.audit.auditor", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportauditauditor1 {
        private stringItemType genInforeportauditauditorcompany1Field;
        
        private genInforeportauditauditortype1 genInforeportauditauditortype1Field;
        
        private stringItemType genInforeportauditauditorname1Field;
        
        private stringItemType genInforeportauditauditorelectronicSignature1Field;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.company", IsNullable=true, Order=0)]
        public stringItemType genInforeportauditauditorcompany {
            get {
                return this.genInforeportauditauditorcompany1Field;
            }
            set {
                this.genInforeportauditauditorcompany1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type", IsNullable=true, Order=1)]
        public genInforeportauditauditortype1 genInforeportauditauditortype {
            get {
                return this.genInforeportauditauditortype1Field;
            }
            set {
                this.genInforeportauditauditortype1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.name", IsNullable=true, Order=2)]
        public stringItemType genInforeportauditauditorname {
            get {
                return this.genInforeportauditauditorname1Field;
            }
            set {
                this.genInforeportauditauditorname1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.electronicSignature", IsNullable=true, Order=3)]
        public stringItemType genInforeportauditauditorelectronicSignature {
            get {
                return this.genInforeportauditauditorelectronicSignature1Field;
            }
            set {
                this.genInforeportauditauditorelectronicSignature1Field = value;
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.audit.auditor.type", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportauditauditortype1 {
        private stringItemType itemField;
        
        private ItemChoiceType47 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.S", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.StB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.StBv", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.U", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.WP", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.audit.auditor.type.auditorType.vBP", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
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
        public ItemChoiceType47 ItemElementName {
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.preparationAttestation.type", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportpreparationAttestationtype1 {
        private stringItemType itemField;
        
        private ItemChoiceType48 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.EOB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.EOBVE", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.EPB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.EPBUBE", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.EUB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.type.NB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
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
        public ItemChoiceType48 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.preparationAttestation.attester", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportpreparationAttestationattester1 {
        private stringItemType genInforeportpreparationAttestationattestercompany1Field;
        
        private genInforeportpreparationAttestationattestertype1 genInforeportpreparationAttestationattestertype1Field;
        
        private stringItemType genInforeportpreparationAttestationattestername1Field;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.company", IsNullable=true, Order=0)]
        public stringItemType genInforeportpreparationAttestationattestercompany {
            get {
                return this.genInforeportpreparationAttestationattestercompany1Field;
            }
            set {
                this.genInforeportpreparationAttestationattestercompany1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type", IsNullable=true, Order=1)]
        public genInforeportpreparationAttestationattestertype1 genInforeportpreparationAttestationattestertype {
            get {
                return this.genInforeportpreparationAttestationattestertype1Field;
            }
            set {
                this.genInforeportpreparationAttestationattestertype1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.name", IsNullable=true, Order=2)]
        public stringItemType genInforeportpreparationAttestationattestername {
            get {
                return this.genInforeportpreparationAttestationattestername1Field;
            }
            set {
                this.genInforeportpreparationAttestationattestername1Field = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.preparationAttestation.attester.type", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportpreparationAttestationattestertype1 {
        private stringItemType[] itemsField;
        
        private ItemsChoiceType9[] itemsElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type.S", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type.StB", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type.StBv", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type.WP", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.preparationAttestation.attester.type.vBP", typeof(stringItemType), IsNullable=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", Order=0)]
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
        public ItemsChoiceType9[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
