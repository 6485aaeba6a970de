namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.relationships.salariesFormerMembers.BoardsSpecification.personal", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntrelationshipssalariesFormerMembersBoardsSpecificationpersonal {
        
        private stringItemType ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalnameField;
        
        private monetaryItemType ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalvalueField;
        
        private stringItemType ntrelationshipssalariesFormerMembersBoardsSpecificationpersonaldetailsField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesFormerMembers.BoardsSpecification.personal.name", IsNullable=true, Order=0)]
        public stringItemType ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalname {
            get {
                return this.ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalnameField;
            }
            set {
                this.ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesFormerMembers.BoardsSpecification.personal.value", IsNullable=true, Order=1)]
        public monetaryItemType ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalvalue {
            get {
                return this.ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalvalueField;
            }
            set {
                this.ntrelationshipssalariesFormerMembersBoardsSpecificationpersonalvalueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesFormerMembers.BoardsSpecification.personal.details", IsNullable=true, Order=2)]
        public stringItemType ntrelationshipssalariesFormerMembersBoardsSpecificationpersonaldetails {
            get {
                return this.ntrelationshipssalariesFormerMembersBoardsSpecificationpersonaldetailsField;
            }
            set {
                this.ntrelationshipssalariesFormerMembersBoardsSpecificationpersonaldetailsField = value;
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
