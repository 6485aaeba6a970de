namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.genInfo.derivatedFinancialinstruments", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntgenInfoderivatedFinancialinstruments {
        
        private stringItemType ntgenInfoderivatedFinancialinstrumentsnameField;
        
        private monetaryItemType ntgenInfoderivatedFinancialinstrumentsvalueField;
        
        private stringItemType ntgenInfoderivatedFinancialinstrumentsmeasureMethField;
        
        private stringItemType ntgenInfoderivatedFinancialinstrumentsAcBalSheetPosField;
        
        private monetaryItemType ntgenInfoderivatedFinancialinstrumentsnetBookValueField;
        
        private stringItemType ntgenInfoderivatedFinancialinstrumentsReasonsforUncertainField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.derivatedFinancialinstruments.name", IsNullable=true, Order=0)]
        public stringItemType ntgenInfoderivatedFinancialinstrumentsname {
            get {
                return this.ntgenInfoderivatedFinancialinstrumentsnameField;
            }
            set {
                this.ntgenInfoderivatedFinancialinstrumentsnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.derivatedFinancialinstruments.value", IsNullable=true, Order=1)]
        public monetaryItemType ntgenInfoderivatedFinancialinstrumentsvalue {
            get {
                return this.ntgenInfoderivatedFinancialinstrumentsvalueField;
            }
            set {
                this.ntgenInfoderivatedFinancialinstrumentsvalueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.derivatedFinancialinstruments.measureMeth", IsNullable=true, Order=2)]
        public stringItemType ntgenInfoderivatedFinancialinstrumentsmeasureMeth {
            get {
                return this.ntgenInfoderivatedFinancialinstrumentsmeasureMethField;
            }
            set {
                this.ntgenInfoderivatedFinancialinstrumentsmeasureMethField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.derivatedFinancialinstruments.AcBalSheetPos", IsNullable=true, Order=3)]
        public stringItemType ntgenInfoderivatedFinancialinstrumentsAcBalSheetPos {
            get {
                return this.ntgenInfoderivatedFinancialinstrumentsAcBalSheetPosField;
            }
            set {
                this.ntgenInfoderivatedFinancialinstrumentsAcBalSheetPosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.derivatedFinancialinstruments.netBookValue", IsNullable=true, Order=4)]
        public monetaryItemType ntgenInfoderivatedFinancialinstrumentsnetBookValue {
            get {
                return this.ntgenInfoderivatedFinancialinstrumentsnetBookValueField;
            }
            set {
                this.ntgenInfoderivatedFinancialinstrumentsnetBookValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.genInfo.derivatedFinancialinstruments.ReasonsforUncertain", IsNullable=true, Order=5)]
        public stringItemType ntgenInfoderivatedFinancialinstrumentsReasonsforUncertain {
            get {
                return this.ntgenInfoderivatedFinancialinstrumentsReasonsforUncertainField;
            }
            set {
                this.ntgenInfoderivatedFinancialinstrumentsReasonsforUncertainField = value;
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
