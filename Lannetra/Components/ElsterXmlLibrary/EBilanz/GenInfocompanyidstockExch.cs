namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.company.id.stockExch", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidstockExch {
        
        private stringItemType genInfocompanyidstockExchcityField;
        
        private stringItemType genInfocompanyidstockExchtickerField;
        
        private stringItemType genInfocompanyidstockExchmarketField;
        
        private stringItemType genInfocompanyidstockExchtypeOfSecurityField;
        
        private stringItemType genInfocompanyidstockExchsecurityCodeField;
        
        private stringItemType genInfocompanyidstockExchsecurityCodeentryField;
        
        private stringItemType genInfocompanyidstockExchsecurityCodetypeField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.city", Order=0, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchcity {
            get {
                return this.genInfocompanyidstockExchcityField;
            }
            set {
                this.genInfocompanyidstockExchcityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.ticker", Order=1, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchticker {
            get {
                return this.genInfocompanyidstockExchtickerField;
            }
            set {
                this.genInfocompanyidstockExchtickerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.market", Order=2, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchmarket {
            get {
                return this.genInfocompanyidstockExchmarketField;
            }
            set {
                this.genInfocompanyidstockExchmarketField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.typeOfSecurity", Order=3, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchtypeOfSecurity {
            get {
                return this.genInfocompanyidstockExchtypeOfSecurityField;
            }
            set {
                this.genInfocompanyidstockExchtypeOfSecurityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.securityCode", Order=4, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchsecurityCode {
            get {
                return this.genInfocompanyidstockExchsecurityCodeField;
            }
            set {
                this.genInfocompanyidstockExchsecurityCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.securityCode.entry", Order=5, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchsecurityCodeentry {
            get {
                return this.genInfocompanyidstockExchsecurityCodeentryField;
            }
            set {
                this.genInfocompanyidstockExchsecurityCodeentryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.stockExch.securityCode.type", Order=6, IsNullable=true)]
        public stringItemType genInfocompanyidstockExchsecurityCodetype {
            get {
                return this.genInfocompanyidstockExchsecurityCodetypeField;
            }
            set {
                this.genInfocompanyidstockExchsecurityCodetypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(DataType="ID")]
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
