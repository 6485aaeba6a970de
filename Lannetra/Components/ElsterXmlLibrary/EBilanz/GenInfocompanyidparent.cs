namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using Lannetra.Components.ElsterXmlLibrary;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.company.id.parent", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidparent {
        
        private stringItemType genInfocompanyidparentnameField;
        
        private stringItemType genInfocompanyidparentnameformerNameField;
        
        private dateItemType genInfocompanyidparentnamedateOfLastChangeField;
        
        private stringItemType genInfocompanyidparentlegalStatusField;
        
        private stringItemType genInfocompanyidparentlegalStatusformerStatusField;
        
        private dateItemType genInfocompanyidparentlegalStatusdateOfLastChangeField;
        
        private stringItemType genInfocompanyidparentlocationField;
        
        private stringItemType genInfocompanyidparentlocationstreetField;
        
        private stringItemType genInfocompanyidparentlocationhouseNoField;
        
        private stringItemType genInfocompanyidparentlocationzipCodeField;
        
        private stringItemType genInfocompanyidparentlocationcityField;
        
        private stringItemType genInfocompanyidparentlocationcountryField;
        
        private stringItemType genInfocompanyidparentlocationcountryisoCodeField;
        
        private genInfocompanyidparentidNo genInfocompanyidparentidNoField;
        
        private stringItemType genInfocompanyidparentSERLField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.name", Order=0, IsNullable=true)]
        public stringItemType genInfocompanyidparentname {
            get {
                return this.genInfocompanyidparentnameField;
            }
            set {
                this.genInfocompanyidparentnameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.name.formerName", Order=1, IsNullable=true)]
        public stringItemType genInfocompanyidparentnameformerName {
            get {
                return this.genInfocompanyidparentnameformerNameField;
            }
            set {
                this.genInfocompanyidparentnameformerNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.name.dateOfLastChange", Order=2, IsNullable=true)]
        public dateItemType genInfocompanyidparentnamedateOfLastChange {
            get {
                return this.genInfocompanyidparentnamedateOfLastChangeField;
            }
            set {
                this.genInfocompanyidparentnamedateOfLastChangeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.legalStatus", Order=3, IsNullable=true)]
        public stringItemType genInfocompanyidparentlegalStatus {
            get {
                return this.genInfocompanyidparentlegalStatusField;
            }
            set {
                this.genInfocompanyidparentlegalStatusField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.legalStatus.formerStatus", Order=4, IsNullable=true)]
        public stringItemType genInfocompanyidparentlegalStatusformerStatus {
            get {
                return this.genInfocompanyidparentlegalStatusformerStatusField;
            }
            set {
                this.genInfocompanyidparentlegalStatusformerStatusField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.legalStatus.dateOfLastChange", Order=5, IsNullable=true)]
        public dateItemType genInfocompanyidparentlegalStatusdateOfLastChange {
            get {
                return this.genInfocompanyidparentlegalStatusdateOfLastChangeField;
            }
            set {
                this.genInfocompanyidparentlegalStatusdateOfLastChangeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location", Order=6, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocation {
            get {
                return this.genInfocompanyidparentlocationField;
            }
            set {
                this.genInfocompanyidparentlocationField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location.street", Order=7, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocationstreet {
            get {
                return this.genInfocompanyidparentlocationstreetField;
            }
            set {
                this.genInfocompanyidparentlocationstreetField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location.houseNo", Order=8, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocationhouseNo {
            get {
                return this.genInfocompanyidparentlocationhouseNoField;
            }
            set {
                this.genInfocompanyidparentlocationhouseNoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location.zipCode", Order=9, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocationzipCode {
            get {
                return this.genInfocompanyidparentlocationzipCodeField;
            }
            set {
                this.genInfocompanyidparentlocationzipCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location.city", Order=10, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocationcity {
            get {
                return this.genInfocompanyidparentlocationcityField;
            }
            set {
                this.genInfocompanyidparentlocationcityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location.country", Order=11, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocationcountry {
            get {
                return this.genInfocompanyidparentlocationcountryField;
            }
            set {
                this.genInfocompanyidparentlocationcountryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.location.country.isoCode", Order=12, IsNullable=true)]
        public stringItemType genInfocompanyidparentlocationcountryisoCode {
            get {
                return this.genInfocompanyidparentlocationcountryisoCodeField;
            }
            set {
                this.genInfocompanyidparentlocationcountryisoCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.idNo", Order=13, IsNullable=true)]
        public genInfocompanyidparentidNo genInfocompanyidparentidNo {
            get {
                return this.genInfocompanyidparentidNoField;
            }
            set {
                this.genInfocompanyidparentidNoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.parent.SERL", Order=14, IsNullable=true)]
        public stringItemType genInfocompanyidparentSERL {
            get {
                return this.genInfocompanyidparentSERLField;
            }
            set {
                this.genInfocompanyidparentSERLField = value;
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
