namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.particip.listRow", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public partial class ntparticiplistRow1 {
        
        private stringItemType ntparticiplistRowcompNameField;
        
        private stringItemType ntparticiplistRowcompLocationField;
        
        private stringItemType ntparticiplistRowcompCountryField;
        
        private ntparticiplistRowquota1 ntparticiplistRowquotaField;
        
        private monetaryItemType ntparticiplistRowvotesField;
        
        private monetaryItemType ntparticiplistRowequityField;
        
        private monetaryItemType ntparticiplistRowresultField;
        
        private stringItemType ntparticiplistRowconsolFlagField;
        
        private stringItemType ntparticiplistRowsubgroupField;
        
        private stringItemType ntparticiplistRowremarkField;
        
        private stringItemType ntparticiplistRowtypeOfConsolidationField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.compName", IsNullable=true, Order=0)]
        public stringItemType ntparticiplistRowcompName {
            get {
                return this.ntparticiplistRowcompNameField;
            }
            set {
                this.ntparticiplistRowcompNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.compLocation", IsNullable=true, Order=1)]
        public stringItemType ntparticiplistRowcompLocation {
            get {
                return this.ntparticiplistRowcompLocationField;
            }
            set {
                this.ntparticiplistRowcompLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.compCountry", IsNullable=true, Order=2)]
        public stringItemType ntparticiplistRowcompCountry {
            get {
                return this.ntparticiplistRowcompCountryField;
            }
            set {
                this.ntparticiplistRowcompCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.quota", IsNullable=true, Order=3)]
        public ntparticiplistRowquota1 ntparticiplistRowquota {
            get {
                return this.ntparticiplistRowquotaField;
            }
            set {
                this.ntparticiplistRowquotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.votes", IsNullable=true, Order=4)]
        public monetaryItemType ntparticiplistRowvotes {
            get {
                return this.ntparticiplistRowvotesField;
            }
            set {
                this.ntparticiplistRowvotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.equity", IsNullable=true, Order=5)]
        public monetaryItemType ntparticiplistRowequity {
            get {
                return this.ntparticiplistRowequityField;
            }
            set {
                this.ntparticiplistRowequityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.result", IsNullable=true, Order=6)]
        public monetaryItemType ntparticiplistRowresult {
            get {
                return this.ntparticiplistRowresultField;
            }
            set {
                this.ntparticiplistRowresultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.consolFlag", IsNullable=true, Order=7)]
        public stringItemType ntparticiplistRowconsolFlag {
            get {
                return this.ntparticiplistRowconsolFlagField;
            }
            set {
                this.ntparticiplistRowconsolFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.subgroup", IsNullable=true, Order=8)]
        public stringItemType ntparticiplistRowsubgroup {
            get {
                return this.ntparticiplistRowsubgroupField;
            }
            set {
                this.ntparticiplistRowsubgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.remark", IsNullable=true, Order=9)]
        public stringItemType ntparticiplistRowremark {
            get {
                return this.ntparticiplistRowremarkField;
            }
            set {
                this.ntparticiplistRowremarkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.particip.listRow.typeOfConsolidation", IsNullable=true, Order=10)]
        public stringItemType ntparticiplistRowtypeOfConsolidation {
            get {
                return this.ntparticiplistRowtypeOfConsolidationField;
            }
            set {
                this.ntparticiplistRowtypeOfConsolidationField = value;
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
