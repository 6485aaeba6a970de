namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.segmGeographical", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntsegmGeographical1 {
        
        private stringItemType ntsegmGeographicalnameField;
        
        private ntsegmGeographicaltype1 ntsegmGeographicaltypeField;
        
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
        
        private ntsegmGeographicalOtherImportant1[] ntsegmGeographicalOtherImportantField;
        
        private stringItemType ntsegmGeographicaltransformDiclosueField;
        
        private ntsegmGeographicalBusiness1[] ntsegmGeographicalBusinessField;
        
        private stringItemType ntsegmGeographicalDRS3_42Field;
        
        private stringItemType ntsegmGeographicalDRS3_45Field;
        
        private ntsegmGeographicalratio1[] ntsegmGeographicalratioField;
        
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
        public ntsegmGeographicaltype1 ntsegmGeographicaltype {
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
        public ntsegmGeographicalOtherImportant1[] ntsegmGeographicalOtherImportant {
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
        public ntsegmGeographicalBusiness1[] ntsegmGeographicalBusiness {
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
        public ntsegmGeographicalratio1[] ntsegmGeographicalratio {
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
}
