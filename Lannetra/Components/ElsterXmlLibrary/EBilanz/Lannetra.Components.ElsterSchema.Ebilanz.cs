namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmBusiness", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmBusiness1 {
        
        private stringItemType ntsegmBusinessnameField;
        
        private ntsegmBusinesstype1 ntsegmBusinesstypeField;
        
        private stringItemType ntsegmBusinessdescriptionField;
        
        private monetaryItemType ntsegmBusinessnetSalesField;
        
        private monetaryItemType ntsegmBusinessnetSalesthirdPartyField;
        
        private monetaryItemType ntsegmBusinessnetSalesOtherSegField;
        
        private monetaryItemType ntsegmBusinessprofitField;
        
        private monetaryItemType ntsegmBusinessprofitdepField;
        
        private monetaryItemType ntsegmBusinessprofitnotCashRelItemsField;
        
        private monetaryItemType ntsegmBusinessprofitprofAssocField;
        
        private monetaryItemType ntsegmBusinessprofitprofOthPartField;
        
        private monetaryItemType ntsegmBusinessprofitinterestIncomeField;
        
        private monetaryItemType ntsegmBusinessprofitinterestExpenseField;
        
        private monetaryItemType ntsegmBusinessprofitincomeTaxField;
        
        private monetaryItemType ntsegmBusinessassetsField;
        
        private monetaryItemType ntsegmBusinesslongTermInvestField;
        
        private monetaryItemType ntsegmBusinessliabilitiesField;
        
        private monetaryItemType ntsegmBusinesscashFlowField;
        
        private ntsegmBusinessOtherImportant1 ntsegmBusinessOtherImportantField;
        
        private stringItemType ntsegmBusinesstransformDiclosueField;
        
        private ntsegmBusinessgeographical1 ntsegmBusinessgeographicalField;
        
        private stringItemType ntsegmBusinessDRS3_42Field;
        
        private stringItemType ntsegmBusinessDRS3_45Field;
        
        private ntsegmBusinessratio1 ntsegmBusinessratioField;
        
        private stringItemType ntsegmBusinessDRS3_30Field;
        
        private stringItemType ntsegmBusinesscommentField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmBusinessname {
            get {
                return this.ntsegmBusinessnameField;
            }
            set {
                this.ntsegmBusinessnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type", IsNullable=true, Order=1)]
        public ntsegmBusinesstype1 ntsegmBusinesstype {
            get {
                return this.ntsegmBusinesstypeField;
            }
            set {
                this.ntsegmBusinesstypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.description", IsNullable=true, Order=2)]
        public stringItemType ntsegmBusinessdescription {
            get {
                return this.ntsegmBusinessdescriptionField;
            }
            set {
                this.ntsegmBusinessdescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.netSales", IsNullable=true, Order=3)]
        public monetaryItemType ntsegmBusinessnetSales {
            get {
                return this.ntsegmBusinessnetSalesField;
            }
            set {
                this.ntsegmBusinessnetSalesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.netSales.thirdParty", IsNullable=true, Order=4)]
        public monetaryItemType ntsegmBusinessnetSalesthirdParty {
            get {
                return this.ntsegmBusinessnetSalesthirdPartyField;
            }
            set {
                this.ntsegmBusinessnetSalesthirdPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.netSales.OtherSeg", IsNullable=true, Order=5)]
        public monetaryItemType ntsegmBusinessnetSalesOtherSeg {
            get {
                return this.ntsegmBusinessnetSalesOtherSegField;
            }
            set {
                this.ntsegmBusinessnetSalesOtherSegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit", IsNullable=true, Order=6)]
        public monetaryItemType ntsegmBusinessprofit {
            get {
                return this.ntsegmBusinessprofitField;
            }
            set {
                this.ntsegmBusinessprofitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.dep", IsNullable=true, Order=7)]
        public monetaryItemType ntsegmBusinessprofitdep {
            get {
                return this.ntsegmBusinessprofitdepField;
            }
            set {
                this.ntsegmBusinessprofitdepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.notCashRelItems", IsNullable=true, Order=8)]
        public monetaryItemType ntsegmBusinessprofitnotCashRelItems {
            get {
                return this.ntsegmBusinessprofitnotCashRelItemsField;
            }
            set {
                this.ntsegmBusinessprofitnotCashRelItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.profAssoc", IsNullable=true, Order=9)]
        public monetaryItemType ntsegmBusinessprofitprofAssoc {
            get {
                return this.ntsegmBusinessprofitprofAssocField;
            }
            set {
                this.ntsegmBusinessprofitprofAssocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.profOthPart", IsNullable=true, Order=10)]
        public monetaryItemType ntsegmBusinessprofitprofOthPart {
            get {
                return this.ntsegmBusinessprofitprofOthPartField;
            }
            set {
                this.ntsegmBusinessprofitprofOthPartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.interestIncome", IsNullable=true, Order=11)]
        public monetaryItemType ntsegmBusinessprofitinterestIncome {
            get {
                return this.ntsegmBusinessprofitinterestIncomeField;
            }
            set {
                this.ntsegmBusinessprofitinterestIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.interestExpense", IsNullable=true, Order=12)]
        public monetaryItemType ntsegmBusinessprofitinterestExpense {
            get {
                return this.ntsegmBusinessprofitinterestExpenseField;
            }
            set {
                this.ntsegmBusinessprofitinterestExpenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.profit.incomeTax", IsNullable=true, Order=13)]
        public monetaryItemType ntsegmBusinessprofitincomeTax {
            get {
                return this.ntsegmBusinessprofitincomeTaxField;
            }
            set {
                this.ntsegmBusinessprofitincomeTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.assets", IsNullable=true, Order=14)]
        public monetaryItemType ntsegmBusinessassets {
            get {
                return this.ntsegmBusinessassetsField;
            }
            set {
                this.ntsegmBusinessassetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.longTermInvest", IsNullable=true, Order=15)]
        public monetaryItemType ntsegmBusinesslongTermInvest {
            get {
                return this.ntsegmBusinesslongTermInvestField;
            }
            set {
                this.ntsegmBusinesslongTermInvestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.liabilities", IsNullable=true, Order=16)]
        public monetaryItemType ntsegmBusinessliabilities {
            get {
                return this.ntsegmBusinessliabilitiesField;
            }
            set {
                this.ntsegmBusinessliabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.cashFlow", IsNullable=true, Order=17)]
        public monetaryItemType ntsegmBusinesscashFlow {
            get {
                return this.ntsegmBusinesscashFlowField;
            }
            set {
                this.ntsegmBusinesscashFlowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.OtherImportant", IsNullable=true, Order=18)]
        public ntsegmBusinessOtherImportant1 ntsegmBusinessOtherImportant {
            get {
                return this.ntsegmBusinessOtherImportantField;
            }
            set {
                this.ntsegmBusinessOtherImportantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.transformDiclosue", IsNullable=true, Order=19)]
        public stringItemType ntsegmBusinesstransformDiclosue {
            get {
                return this.ntsegmBusinesstransformDiclosueField;
            }
            set {
                this.ntsegmBusinesstransformDiclosueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.geographical", IsNullable=true, Order=20)]
        public ntsegmBusinessgeographical1 ntsegmBusinessgeographical {
            get {
                return this.ntsegmBusinessgeographicalField;
            }
            set {
                this.ntsegmBusinessgeographicalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.DRS3_42", IsNullable=true, Order=21)]
        public stringItemType ntsegmBusinessDRS3_42 {
            get {
                return this.ntsegmBusinessDRS3_42Field;
            }
            set {
                this.ntsegmBusinessDRS3_42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.DRS3_45", IsNullable=true, Order=22)]
        public stringItemType ntsegmBusinessDRS3_45 {
            get {
                return this.ntsegmBusinessDRS3_45Field;
            }
            set {
                this.ntsegmBusinessDRS3_45Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.ratio", IsNullable=true, Order=23)]
        public ntsegmBusinessratio1 ntsegmBusinessratio {
            get {
                return this.ntsegmBusinessratioField;
            }
            set {
                this.ntsegmBusinessratioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.DRS3_30", IsNullable=true, Order=24)]
        public stringItemType ntsegmBusinessDRS3_30 {
            get {
                return this.ntsegmBusinessDRS3_30Field;
            }
            set {
                this.ntsegmBusinessDRS3_30Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.comment", IsNullable=true, Order=25)]
        public stringItemType ntsegmBusinesscomment {
            get {
                return this.ntsegmBusinesscommentField;
            }
            set {
                this.ntsegmBusinesscommentField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmBusiness.type", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmBusinesstype1 {
        
        private stringItemType itemField;
        
        private ItemChoiceType67 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGJA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGS", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGaU", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGJA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGaU", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType67 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmBusiness.OtherImportant", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmBusinessOtherImportant1 {
        
        private stringItemType ntsegmBusinessOtherImportantnameField;
        
        private monetaryItemType ntsegmBusinessOtherImportantvalueField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.OtherImportant.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmBusinessOtherImportantname {
            get {
                return this.ntsegmBusinessOtherImportantnameField;
            }
            set {
                this.ntsegmBusinessOtherImportantnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.OtherImportant.value", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmBusinessOtherImportantvalue {
            get {
                return this.ntsegmBusinessOtherImportantvalueField;
            }
            set {
                this.ntsegmBusinessOtherImportantvalueField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmBusiness.geographical", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmBusinessgeographical1 {
        
        private stringItemType ntsegmBusinessgeographicalDescriptionField;
        
        private monetaryItemType ntsegmBusinessgeographicalSalesValueField;
        
        private monetaryItemType ntsegmBusinessgeographicalAssetsField;
        
        private monetaryItemType ntsegmBusinessgeographicallongTermInvestField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.geographical.Description", IsNullable=true, Order=0)]
        public stringItemType ntsegmBusinessgeographicalDescription {
            get {
                return this.ntsegmBusinessgeographicalDescriptionField;
            }
            set {
                this.ntsegmBusinessgeographicalDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.geographical.SalesValue", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmBusinessgeographicalSalesValue {
            get {
                return this.ntsegmBusinessgeographicalSalesValueField;
            }
            set {
                this.ntsegmBusinessgeographicalSalesValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.geographical.Assets", IsNullable=true, Order=2)]
        public monetaryItemType ntsegmBusinessgeographicalAssets {
            get {
                return this.ntsegmBusinessgeographicalAssetsField;
            }
            set {
                this.ntsegmBusinessgeographicalAssetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.geographical.longTermInvest", IsNullable=true, Order=3)]
        public monetaryItemType ntsegmBusinessgeographicallongTermInvest {
            get {
                return this.ntsegmBusinessgeographicallongTermInvestField;
            }
            set {
                this.ntsegmBusinessgeographicallongTermInvestField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmBusiness.ratio", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmBusinessratio1 {
        
        private stringItemType ntsegmBusinessrationameField;
        
        private monetaryItemType ntsegmBusinessratiodimensionField;
        
        private monetaryItemType ntsegmBusinessratiovalueField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.ratio.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmBusinessrationame {
            get {
                return this.ntsegmBusinessrationameField;
            }
            set {
                this.ntsegmBusinessrationameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.ratio.dimension", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmBusinessratiodimension {
            get {
                return this.ntsegmBusinessratiodimensionField;
            }
            set {
                this.ntsegmBusinessratiodimensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.ratio.value", IsNullable=true, Order=2)]
        public monetaryItemType ntsegmBusinessratiovalue {
            get {
                return this.ntsegmBusinessratiovalueField;
            }
            set {
                this.ntsegmBusinessratiovalueField = value;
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
