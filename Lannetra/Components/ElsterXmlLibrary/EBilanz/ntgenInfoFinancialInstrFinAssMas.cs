namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.genInfo.FinancialInstrFinAssMas", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntgenInfoFinancialInstrFinAssMas {
        
        private stringItemType ntgenInfoFinancialInstrFinAssMasBalanceSheetItemField;
        
        private stringItemType ntgenInfoFinancialInstrFinAssMasnameField;
        
        private monetaryItemType ntgenInfoFinancialInstrFinAssMasBookValueField;
        
        private monetaryItemType ntgenInfoFinancialInstrFinAssMasMarketValueField;
        
        private stringItemType ntgenInfoFinancialInstrFinAssMasdisclousuresField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.FinancialInstrFinAssMas.BalanceSheetItem", IsNullable=true, Order=0)]
        public stringItemType ntgenInfoFinancialInstrFinAssMasBalanceSheetItem {
            get {
                return this.ntgenInfoFinancialInstrFinAssMasBalanceSheetItemField;
            }
            set {
                this.ntgenInfoFinancialInstrFinAssMasBalanceSheetItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.FinancialInstrFinAssMas.name", IsNullable=true, Order=1)]
        public stringItemType ntgenInfoFinancialInstrFinAssMasname {
            get {
                return this.ntgenInfoFinancialInstrFinAssMasnameField;
            }
            set {
                this.ntgenInfoFinancialInstrFinAssMasnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.FinancialInstrFinAssMas.BookValue", IsNullable=true, Order=2)]
        public monetaryItemType ntgenInfoFinancialInstrFinAssMasBookValue {
            get {
                return this.ntgenInfoFinancialInstrFinAssMasBookValueField;
            }
            set {
                this.ntgenInfoFinancialInstrFinAssMasBookValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.FinancialInstrFinAssMas.MarketValue", IsNullable=true, Order=3)]
        public monetaryItemType ntgenInfoFinancialInstrFinAssMasMarketValue {
            get {
                return this.ntgenInfoFinancialInstrFinAssMasMarketValueField;
            }
            set {
                this.ntgenInfoFinancialInstrFinAssMasMarketValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.FinancialInstrFinAssMas.disclousures", IsNullable=true, Order=4)]
        public stringItemType ntgenInfoFinancialInstrFinAssMasdisclousures {
            get {
                return this.ntgenInfoFinancialInstrFinAssMasdisclousuresField;
            }
            set {
                this.ntgenInfoFinancialInstrFinAssMasdisclousuresField = value;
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
