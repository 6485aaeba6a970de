namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.specialAccountingStandard", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidspecialAccountingStandard {
        
        private stringItemType[] itemsField;
        
        private ItemsChoiceType3[] itemsElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.EBV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.K", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.KHBV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.LUF", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.PBV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RKV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RVV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RZV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.VUV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.WUV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemsChoiceType3[] ItemsElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.mainAccountingStandard", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidmainAccountingStandard {
        
        private stringItemType itemField;
        
        private ItemChoiceType12 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.EBV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.K", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.KHBV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.LUF", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.PBV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RKV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RVV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RZV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.VUV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.WUV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType12 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.kindOfFinancialInstitution", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidkindOfFinancialInstitution {
        
        private stringItemType[] itemsField;
        
        private ItemsChoiceType4[] itemsElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Bauspar", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.DtGenB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Finanzdienstl", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Girozentralen", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Kapitalanlagegesellschaften", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Kreditgenossensch", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.KreditgenossenschWarengeschaeft", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.PfandBG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Pfandbriefbanken", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.PfandbriefbankenOERA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.SchiffshypB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Skontrofuehrer", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Sparkassen", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.genossZentrB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemsChoiceType4[] ItemsElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.kindOfInsurance", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidkindOfInsurance {
        
        private stringItemType itemField;
        
        private ItemChoiceType13 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.LKV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.LUV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.PF", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.PSK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.RV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.SUK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.SUV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType13 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.incomeStatementFormat", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidincomeStatementFormat {
        
        private stringItemType itemField;
        
        private ItemChoiceType14 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.GKV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.S", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.UKV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType14 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.consolidationRange", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidconsolidationRange {
        
        private stringItemType itemField;
        
        private ItemChoiceType15 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.EA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.GB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.KA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.KAI", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.KAW", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.S", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.TKA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.U", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType15 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.consideredInConsolidatedStatement", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidconsideredInConsolidatedStatement {
        
        private stringItemType itemField;
        
        private ItemChoiceType16 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.KF", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.KO", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.U", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.UK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType16 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.accordingTo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidaccordingTo {
        
        private stringItemType genInforeportidaccordingTonameField;
        
        private genInforeportidaccordingToidNo genInforeportidaccordingToidNoField;
        
        private dateItemType genInforeportidaccordingToyearEndField;
        
        private stringItemType genInforeportidaccordingToSERLField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accordingTo.name", IsNullable=true, Order=0)]
        public stringItemType genInforeportidaccordingToname {
            get {
                return this.genInforeportidaccordingTonameField;
            }
            set {
                this.genInforeportidaccordingTonameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accordingTo.idNo", IsNullable=true, Order=1)]
        public genInforeportidaccordingToidNo genInforeportidaccordingToidNo {
            get {
                return this.genInforeportidaccordingToidNoField;
            }
            set {
                this.genInforeportidaccordingToidNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accordingTo.yearEnd", IsNullable=true, Order=2)]
        public dateItemType genInforeportidaccordingToyearEnd {
            get {
                return this.genInforeportidaccordingToyearEndField;
            }
            set {
                this.genInforeportidaccordingToyearEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accordingTo.SERL", IsNullable=true, Order=3)]
        public stringItemType genInforeportidaccordingToSERL {
            get {
                return this.genInforeportidaccordingToSERLField;
            }
            set {
                this.genInforeportidaccordingToSERLField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.accordingTo.idNo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInforeportidaccordingToidNo {
        
        private stringItemType genInfocompanyididNotypecompanyIdHRNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdUIDField;
        
        private genInfocompanyididNotypecompanyIdST13 genInfocompanyididNotypecompanyIdST13Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdSTWIDField;
        
        private genInfocompanyididNotypecompanyIdBF4 genInfocompanyididNotypecompanyIdBF4Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdBKNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdBUNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdINField;
        
        private stringItemType genInfocompanyididNotypecompanyIdENField;
        
        private stringItemType genInfocompanyididNotypecompanyIdSNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdSField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.HRN", IsNullable=true, Order=0)]
        public stringItemType genInfocompanyididNotypecompanyIdHRN {
            get {
                return this.genInfocompanyididNotypecompanyIdHRNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdHRNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.UID", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyididNotypecompanyIdUID {
            get {
                return this.genInfocompanyididNotypecompanyIdUIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.ST13", IsNullable=true, Order=2)]
        public genInfocompanyididNotypecompanyIdST13 genInfocompanyididNotypecompanyIdST13 {
            get {
                return this.genInfocompanyididNotypecompanyIdST13Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdST13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.STWID", IsNullable=true, Order=3)]
        public stringItemType genInfocompanyididNotypecompanyIdSTWID {
            get {
                return this.genInfocompanyididNotypecompanyIdSTWIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSTWIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BF4", IsNullable=true, Order=4)]
        public genInfocompanyididNotypecompanyIdBF4 genInfocompanyididNotypecompanyIdBF4 {
            get {
                return this.genInfocompanyididNotypecompanyIdBF4Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBF4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BKN", IsNullable=true, Order=5)]
        public stringItemType genInfocompanyididNotypecompanyIdBKN {
            get {
                return this.genInfocompanyididNotypecompanyIdBKNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBKNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BUN", IsNullable=true, Order=6)]
        public stringItemType genInfocompanyididNotypecompanyIdBUN {
            get {
                return this.genInfocompanyididNotypecompanyIdBUNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBUNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.IN", IsNullable=true, Order=7)]
        public stringItemType genInfocompanyididNotypecompanyIdIN {
            get {
                return this.genInfocompanyididNotypecompanyIdINField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.EN", IsNullable=true, Order=8)]
        public stringItemType genInfocompanyididNotypecompanyIdEN {
            get {
                return this.genInfocompanyididNotypecompanyIdENField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.SN", IsNullable=true, Order=9)]
        public stringItemType genInfocompanyididNotypecompanyIdSN {
            get {
                return this.genInfocompanyididNotypecompanyIdSNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.S", IsNullable=true, Order=10)]
        public stringItemType genInfocompanyididNotypecompanyIdS {
            get {
                return this.genInfocompanyididNotypecompanyIdSField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.idNo.type.companyId.ST13", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInfocompanyididNotypecompanyIdST13 : stringItemType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.idNo.type.companyId.BF4", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public partial class genInfocompanyididNotypecompanyIdBF4 : stringItemType {
    }
}
