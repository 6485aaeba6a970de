namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.statementType.tax", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidstatementTypetax1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType38 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.EB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.GHB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.statementType.tax.statementTypeTax.SB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType38 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.accountingStandard", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidaccountingStandard1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType39 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.AO", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HAOE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HGB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HGBM", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HIAS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HKC", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.HUS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.IAS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.LHR", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.LSR", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accountingStandard.accountingStandard.USG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType39 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.specialAccountingStandard", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidspecialAccountingStandard1 {
        
        private stringItemType[] itemsField;
        
        private ItemsChoiceType7[] itemsElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.EBV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.K", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.KHBV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.LUF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.PBV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RKV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RVV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RZV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.VUV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.WUV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemsChoiceType7[] ItemsElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.mainAccountingStandard", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidmainAccountingStandard1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType40 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.EBV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.K", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.KHBV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.LUF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.PBV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RKV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RVV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.RZV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.VUV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.specialAccountingStandard.WUV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType40 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.kindOfFinancialInstitution", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidkindOfFinancialInstitution1 {
        
        private stringItemType[] itemsField;
        
        private ItemsChoiceType8[] itemsElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Bauspar", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.DtGenB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Finanzdienstl", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Girozentralen", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Kapitalanlagegesellschaften", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Kreditgenossensch", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.KreditgenossenschWarengeschaeft", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.PfandBG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Pfandbriefbanken", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.PfandbriefbankenOERA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.SchiffshypB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Skontrofuehrer", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.Sparkassen", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfFinancialInstitution.genossZentrB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemsChoiceType8[] ItemsElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.kindOfInsurance", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidkindOfInsurance1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType41 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.LKV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.LUV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.PF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.PSK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.RV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.SUK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.kindOfInsurance.SUV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType41 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.incomeStatementFormat", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidincomeStatementFormat1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType42 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.GKV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.UKV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType42 ItemElementName {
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
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.consolidationRange", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInforeportidconsolidationRange1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType43 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.EA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.GB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.KA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.KAI", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.KAW", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.TKA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.consolidationRange.consolidationRange.U", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType43 ItemElementName {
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
