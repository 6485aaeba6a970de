namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.accordingTo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportidaccordingTo1 {
        private stringItemType genInforeportidaccordingToname1Field;
        
        private genInforeportidaccordingToidNo1 genInforeportidaccordingToidNo1Field;
        
        private dateItemType genInforeportidaccordingToyearEndField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accordingTo.name", IsNullable=true, Order=0)]
        public stringItemType genInforeportidaccordingToname {
            get {
                return this.genInforeportidaccordingToname1Field;
            }
            set {
                this.genInforeportidaccordingToname1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.report.id.accordingTo.idNo", IsNullable=true, Order=1)]
        public genInforeportidaccordingToidNo1 genInforeportidaccordingToidNo {
            get {
                return this.genInforeportidaccordingToidNo1Field;
            }
            set {
                this.genInforeportidaccordingToidNo1Field = value;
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.report.id.accordingTo.idNo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInforeportidaccordingToidNo1 {
        private stringItemType genInfocompanyididNotypecompanyIdHRN1Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdUID1Field;
        
        private genInfocompanyididNotypecompanyIdST131 genInfocompanyididNotypecompanyIdST13Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdSTWID1Field;
        
        private genInfocompanyididNotypecompanyIdBF41 genInfocompanyididNotypecompanyIdBF4Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdBKN1Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdBUN1Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdIN1Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdEN1Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdSN1Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdS1Field;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.HRN", IsNullable=true, Order=0)]
        public stringItemType genInfocompanyididNotypecompanyIdHRN {
            get {
                return this.genInfocompanyididNotypecompanyIdHRN1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdHRN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.UID", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyididNotypecompanyIdUID {
            get {
                return this.genInfocompanyididNotypecompanyIdUID1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdUID1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.ST13", IsNullable=true, Order=2)]
        public genInfocompanyididNotypecompanyIdST131 genInfocompanyididNotypecompanyIdST13 {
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
                return this.genInfocompanyididNotypecompanyIdSTWID1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSTWID1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BF4", IsNullable=true, Order=4)]
        public genInfocompanyididNotypecompanyIdBF41 genInfocompanyididNotypecompanyIdBF4 {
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
                return this.genInfocompanyididNotypecompanyIdBKN1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBKN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BUN", IsNullable=true, Order=6)]
        public stringItemType genInfocompanyididNotypecompanyIdBUN {
            get {
                return this.genInfocompanyididNotypecompanyIdBUN1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBUN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.IN", IsNullable=true, Order=7)]
        public stringItemType genInfocompanyididNotypecompanyIdIN {
            get {
                return this.genInfocompanyididNotypecompanyIdIN1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdIN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.EN", IsNullable=true, Order=8)]
        public stringItemType genInfocompanyididNotypecompanyIdEN {
            get {
                return this.genInfocompanyididNotypecompanyIdEN1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdEN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.SN", IsNullable=true, Order=9)]
        public stringItemType genInfocompanyididNotypecompanyIdSN {
            get {
                return this.genInfocompanyididNotypecompanyIdSN1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.S", IsNullable=true, Order=10)]
        public stringItemType genInfocompanyididNotypecompanyIdS {
            get {
                return this.genInfocompanyididNotypecompanyIdS1Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdS1Field = value;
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.idNo.type.companyId.ST13", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInfocompanyididNotypecompanyIdST131 : stringItemType {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.idNo.type.companyId.BF4", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class genInfocompanyididNotypecompanyIdBF41 : stringItemType {
    }
}
