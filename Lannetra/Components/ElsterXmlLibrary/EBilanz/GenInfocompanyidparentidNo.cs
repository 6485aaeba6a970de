namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using Lannetra.Components.ElsterXmlLibrary;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.company.id.parent.idNo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidparentidNo {
        
        private stringItemType genInfocompanyididNotypecompanyIdHRNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdUIDField;
        
        private genInfocompanyididNotypecompanyIdST13 genInfocompanyididNotypecompanyIdST13Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdSTIDField;
        
        private stringItemType genInfocompanyididNotypecompanyIdSTWIDField;
        
        private genInfocompanyididNotypecompanyIdBF4 genInfocompanyididNotypecompanyIdBF4Field;
        
        private stringItemType genInfocompanyididNotypecompanyIdBKNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdBUNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdINField;
        
        private stringItemType genInfocompanyididNotypecompanyIdENField;
        
        private stringItemType genInfocompanyididNotypecompanyIdSNField;
        
        private stringItemType genInfocompanyididNotypecompanyIdSField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.HRN", Order=0, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdHRN {
            get {
                return this.genInfocompanyididNotypecompanyIdHRNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdHRNField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.UID", Order=1, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdUID {
            get {
                return this.genInfocompanyididNotypecompanyIdUIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdUIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.ST13", Order=2, IsNullable=true)]
        public genInfocompanyididNotypecompanyIdST13 genInfocompanyididNotypecompanyIdST13 {
            get {
                return this.genInfocompanyididNotypecompanyIdST13Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdST13Field = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.STID", Order=3, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdSTID {
            get {
                return this.genInfocompanyididNotypecompanyIdSTIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSTIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.STWID", Order=4, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdSTWID {
            get {
                return this.genInfocompanyididNotypecompanyIdSTWIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSTWIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.BF4", Order=5, IsNullable=true)]
        public genInfocompanyididNotypecompanyIdBF4 genInfocompanyididNotypecompanyIdBF4 {
            get {
                return this.genInfocompanyididNotypecompanyIdBF4Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBF4Field = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.BKN", Order=6, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdBKN {
            get {
                return this.genInfocompanyididNotypecompanyIdBKNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBKNField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.BUN", Order=7, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdBUN {
            get {
                return this.genInfocompanyididNotypecompanyIdBUNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBUNField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.IN", Order=8, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdIN {
            get {
                return this.genInfocompanyididNotypecompanyIdINField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdINField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.EN", Order=9, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdEN {
            get {
                return this.genInfocompanyididNotypecompanyIdENField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdENField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.SN", Order=10, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdSN {
            get {
                return this.genInfocompanyididNotypecompanyIdSNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSNField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("genInfo.company.id.idNo.type.companyId.S", Order=11, IsNullable=true)]
        public stringItemType genInfocompanyididNotypecompanyIdS {
            get {
                return this.genInfocompanyididNotypecompanyIdSField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSField = value;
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
