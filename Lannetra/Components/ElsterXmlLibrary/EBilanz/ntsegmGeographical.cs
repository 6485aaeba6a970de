namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntsegmGeographical {
        
        private stringItemType ntsegmGeographicalnameField;
        
        private ntsegmGeographicaltype ntsegmGeographicaltypeField;
        
        private stringItemType ntsegmGeographicaldescriptionField;
        
        private monetaryItemType ntsegmGeographicalnetSalesField;
        
        private monetaryItemType ntsegmGeographicalnetSalesthirdPartyField;
        
        private monetaryItemType ntsegmGeographicalnetSalesOtherSegField;
        
        private monetaryItemType ntsegmGeographicalprofitField;
        
        private monetaryItemType ntsegmGeographicalprofitdepField;
        
        private monetaryItemType ntsegmGeographicalprofitnotCashRelItemsField;
        
        private monetaryItemType ntsegmGeographicalprofitprofAssocField;
        
        private monetaryItemType ntsegmGeographicalprofitprofOthPartField;
        
        private monetaryItemType ntsegmGeographicalprofitinterestIncomeField;
        
        private monetaryItemType ntsegmGeographicalprofitinterestExpenseField;
        
        private monetaryItemType ntsegmGeographicalprofitincomeTaxField;
        
        private monetaryItemType ntsegmGeographicalassetsField;
        
        private monetaryItemType ntsegmGeographicallongTermInvestField;
        
        private monetaryItemType ntsegmGeographicalliabilitiesField;
        
        private monetaryItemType ntsegmGeographicalcashFlowField;
        
        private ntsegmGeographicalOtherImportant[] ntsegmGeographicalOtherImportantField;
        
        private stringItemType ntsegmGeographicaltransformDiclosueField;
        
        private ntsegmGeographicalBusiness[] ntsegmGeographicalBusinessField;
        
        private stringItemType ntsegmGeographicalDRS3_42Field;
        
        private stringItemType ntsegmGeographicalDRS3_45Field;
        
        private ntsegmGeographicalratio[] ntsegmGeographicalratioField;
        
        private stringItemType ntsegmGeographicalDRS3_30Field;
        
        private stringItemType ntsegmGeographicalcommentField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmGeographicalname {
            get {
                return this.ntsegmGeographicalnameField;
            }
            set {
                this.ntsegmGeographicalnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.type", IsNullable=true, Order=1)]
        public ntsegmGeographicaltype ntsegmGeographicaltype {
            get {
                return this.ntsegmGeographicaltypeField;
            }
            set {
                this.ntsegmGeographicaltypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.description", IsNullable=true, Order=2)]
        public stringItemType ntsegmGeographicaldescription {
            get {
                return this.ntsegmGeographicaldescriptionField;
            }
            set {
                this.ntsegmGeographicaldescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.netSales", IsNullable=true, Order=3)]
        public monetaryItemType ntsegmGeographicalnetSales {
            get {
                return this.ntsegmGeographicalnetSalesField;
            }
            set {
                this.ntsegmGeographicalnetSalesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.netSales.thirdParty", IsNullable=true, Order=4)]
        public monetaryItemType ntsegmGeographicalnetSalesthirdParty {
            get {
                return this.ntsegmGeographicalnetSalesthirdPartyField;
            }
            set {
                this.ntsegmGeographicalnetSalesthirdPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.netSales.OtherSeg", IsNullable=true, Order=5)]
        public monetaryItemType ntsegmGeographicalnetSalesOtherSeg {
            get {
                return this.ntsegmGeographicalnetSalesOtherSegField;
            }
            set {
                this.ntsegmGeographicalnetSalesOtherSegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit", IsNullable=true, Order=6)]
        public monetaryItemType ntsegmGeographicalprofit {
            get {
                return this.ntsegmGeographicalprofitField;
            }
            set {
                this.ntsegmGeographicalprofitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.dep", IsNullable=true, Order=7)]
        public monetaryItemType ntsegmGeographicalprofitdep {
            get {
                return this.ntsegmGeographicalprofitdepField;
            }
            set {
                this.ntsegmGeographicalprofitdepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.notCashRelItems", IsNullable=true, Order=8)]
        public monetaryItemType ntsegmGeographicalprofitnotCashRelItems {
            get {
                return this.ntsegmGeographicalprofitnotCashRelItemsField;
            }
            set {
                this.ntsegmGeographicalprofitnotCashRelItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.profAssoc", IsNullable=true, Order=9)]
        public monetaryItemType ntsegmGeographicalprofitprofAssoc {
            get {
                return this.ntsegmGeographicalprofitprofAssocField;
            }
            set {
                this.ntsegmGeographicalprofitprofAssocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.profOthPart", IsNullable=true, Order=10)]
        public monetaryItemType ntsegmGeographicalprofitprofOthPart {
            get {
                return this.ntsegmGeographicalprofitprofOthPartField;
            }
            set {
                this.ntsegmGeographicalprofitprofOthPartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.interestIncome", IsNullable=true, Order=11)]
        public monetaryItemType ntsegmGeographicalprofitinterestIncome {
            get {
                return this.ntsegmGeographicalprofitinterestIncomeField;
            }
            set {
                this.ntsegmGeographicalprofitinterestIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.interestExpense", IsNullable=true, Order=12)]
        public monetaryItemType ntsegmGeographicalprofitinterestExpense {
            get {
                return this.ntsegmGeographicalprofitinterestExpenseField;
            }
            set {
                this.ntsegmGeographicalprofitinterestExpenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.profit.incomeTax", IsNullable=true, Order=13)]
        public monetaryItemType ntsegmGeographicalprofitincomeTax {
            get {
                return this.ntsegmGeographicalprofitincomeTaxField;
            }
            set {
                this.ntsegmGeographicalprofitincomeTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.assets", IsNullable=true, Order=14)]
        public monetaryItemType ntsegmGeographicalassets {
            get {
                return this.ntsegmGeographicalassetsField;
            }
            set {
                this.ntsegmGeographicalassetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.longTermInvest", IsNullable=true, Order=15)]
        public monetaryItemType ntsegmGeographicallongTermInvest {
            get {
                return this.ntsegmGeographicallongTermInvestField;
            }
            set {
                this.ntsegmGeographicallongTermInvestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.liabilities", IsNullable=true, Order=16)]
        public monetaryItemType ntsegmGeographicalliabilities {
            get {
                return this.ntsegmGeographicalliabilitiesField;
            }
            set {
                this.ntsegmGeographicalliabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.cashFlow", IsNullable=true, Order=17)]
        public monetaryItemType ntsegmGeographicalcashFlow {
            get {
                return this.ntsegmGeographicalcashFlowField;
            }
            set {
                this.ntsegmGeographicalcashFlowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.OtherImportant", IsNullable=true, Order=18)]
        public ntsegmGeographicalOtherImportant[] ntsegmGeographicalOtherImportant {
            get {
                return this.ntsegmGeographicalOtherImportantField;
            }
            set {
                this.ntsegmGeographicalOtherImportantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.transformDiclosue", IsNullable=true, Order=19)]
        public stringItemType ntsegmGeographicaltransformDiclosue {
            get {
                return this.ntsegmGeographicaltransformDiclosueField;
            }
            set {
                this.ntsegmGeographicaltransformDiclosueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business", IsNullable=true, Order=20)]
        public ntsegmGeographicalBusiness[] ntsegmGeographicalBusiness {
            get {
                return this.ntsegmGeographicalBusinessField;
            }
            set {
                this.ntsegmGeographicalBusinessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.DRS3_42", IsNullable=true, Order=21)]
        public stringItemType ntsegmGeographicalDRS3_42 {
            get {
                return this.ntsegmGeographicalDRS3_42Field;
            }
            set {
                this.ntsegmGeographicalDRS3_42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.DRS3_45", IsNullable=true, Order=22)]
        public stringItemType ntsegmGeographicalDRS3_45 {
            get {
                return this.ntsegmGeographicalDRS3_45Field;
            }
            set {
                this.ntsegmGeographicalDRS3_45Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio", IsNullable=true, Order=23)]
        public ntsegmGeographicalratio[] ntsegmGeographicalratio {
            get {
                return this.ntsegmGeographicalratioField;
            }
            set {
                this.ntsegmGeographicalratioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.DRS3_30", IsNullable=true, Order=24)]
        public stringItemType ntsegmGeographicalDRS3_30 {
            get {
                return this.ntsegmGeographicalDRS3_30Field;
            }
            set {
                this.ntsegmGeographicalDRS3_30Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.comment", IsNullable=true, Order=25)]
        public stringItemType ntsegmGeographicalcomment {
            get {
                return this.ntsegmGeographicalcommentField;
            }
            set {
                this.ntsegmGeographicalcommentField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.type", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntsegmGeographicaltype {
        
        private stringItemType itemField;
        
        private ItemChoiceType62 itemElementNameField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGJA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGaU", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGJA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGS", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.SGaU", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.segmBusiness.type.postenartSgm.head", typeof(stringItemType), IsNullable=true, Order=0)]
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
        public ItemChoiceType62 ItemElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.OtherImportant", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntsegmGeographicalOtherImportant {
        
        private stringItemType ntsegmGeographicalOtherImportantnameField;
        
        private monetaryItemType ntsegmGeographicalOtherImportantvalueField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.OtherImportant.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmGeographicalOtherImportantname {
            get {
                return this.ntsegmGeographicalOtherImportantnameField;
            }
            set {
                this.ntsegmGeographicalOtherImportantnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.OtherImportant.value", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmGeographicalOtherImportantvalue {
            get {
                return this.ntsegmGeographicalOtherImportantvalueField;
            }
            set {
                this.ntsegmGeographicalOtherImportantvalueField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.Business", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntsegmGeographicalBusiness {
        
        private stringItemType ntsegmGeographicalBusinessDescriptionField;
        
        private monetaryItemType ntsegmGeographicalBusinessSalesValueField;
        
        private monetaryItemType ntsegmGeographicalBusinessAssetsField;
        
        private monetaryItemType ntsegmGeographicalBusinesslongTermInvestField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.Description", IsNullable=true, Order=0)]
        public stringItemType ntsegmGeographicalBusinessDescription {
            get {
                return this.ntsegmGeographicalBusinessDescriptionField;
            }
            set {
                this.ntsegmGeographicalBusinessDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.SalesValue", IsNullable=true, Order=1)]
        public monetaryItemType ntsegmGeographicalBusinessSalesValue {
            get {
                return this.ntsegmGeographicalBusinessSalesValueField;
            }
            set {
                this.ntsegmGeographicalBusinessSalesValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.Assets", IsNullable=true, Order=2)]
        public monetaryItemType ntsegmGeographicalBusinessAssets {
            get {
                return this.ntsegmGeographicalBusinessAssetsField;
            }
            set {
                this.ntsegmGeographicalBusinessAssetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.Business.longTermInvest", IsNullable=true, Order=3)]
        public monetaryItemType ntsegmGeographicalBusinesslongTermInvest {
            get {
                return this.ntsegmGeographicalBusinesslongTermInvestField;
            }
            set {
                this.ntsegmGeographicalBusinesslongTermInvestField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical.ratio", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntsegmGeographicalratio {
        
        private stringItemType ntsegmGeographicalrationameField;
        
        private stringItemType ntsegmGeographicalratiodimensionField;
        
        private decimalItemType ntsegmGeographicalratiovalueField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio.name", IsNullable=true, Order=0)]
        public stringItemType ntsegmGeographicalrationame {
            get {
                return this.ntsegmGeographicalrationameField;
            }
            set {
                this.ntsegmGeographicalrationameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio.dimension", IsNullable=true, Order=1)]
        public stringItemType ntsegmGeographicalratiodimension {
            get {
                return this.ntsegmGeographicalratiodimensionField;
            }
            set {
                this.ntsegmGeographicalratiodimensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.segmGeographical.ratio.value", IsNullable=true, Order=2)]
        public decimalItemType ntsegmGeographicalratiovalue {
            get {
                return this.ntsegmGeographicalratiovalueField;
            }
            set {
                this.ntsegmGeographicalratiovalueField = value;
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
