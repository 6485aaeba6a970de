namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.relationships.salariesActiveMembers", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntrelationshipssalariesActiveMembers {
        
        private stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationField;
        
        private ntrelationshipssalariesActiveMembersBoardsSpecificationpersonal ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalField;
        
        private monetaryItemType ntrelationshipssalariesActiveMemberstotalSalValueField;
        
        private stringItemType ntrelationshipssalariesActiveMemberstotalSaldetailsField;
        
        private monetaryItemType ntrelationshipssalariesActiveMemberstotalSharesValueField;
        
        private stringItemType ntrelationshipssalariesActiveMemberstotalSharesCommentField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification", IsNullable=true, Order=0)]
        public stringItemType ntrelationshipssalariesActiveMembersBoardsSpecification {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal", IsNullable=true, Order=1)]
        public ntrelationshipssalariesActiveMembersBoardsSpecificationpersonal ntrelationshipssalariesActiveMembersBoardsSpecificationpersonal {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.totalSalValue", IsNullable=true, Order=2)]
        public monetaryItemType ntrelationshipssalariesActiveMemberstotalSalValue {
            get {
                return this.ntrelationshipssalariesActiveMemberstotalSalValueField;
            }
            set {
                this.ntrelationshipssalariesActiveMemberstotalSalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.totalSaldetails", IsNullable=true, Order=3)]
        public stringItemType ntrelationshipssalariesActiveMemberstotalSaldetails {
            get {
                return this.ntrelationshipssalariesActiveMemberstotalSaldetailsField;
            }
            set {
                this.ntrelationshipssalariesActiveMemberstotalSaldetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.totalSharesValue", IsNullable=true, Order=4)]
        public monetaryItemType ntrelationshipssalariesActiveMemberstotalSharesValue {
            get {
                return this.ntrelationshipssalariesActiveMemberstotalSharesValueField;
            }
            set {
                this.ntrelationshipssalariesActiveMemberstotalSharesValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.totalSharesComment", IsNullable=true, Order=5)]
        public stringItemType ntrelationshipssalariesActiveMemberstotalSharesComment {
            get {
                return this.ntrelationshipssalariesActiveMemberstotalSharesCommentField;
            }
            set {
                this.ntrelationshipssalariesActiveMemberstotalSharesCommentField = value;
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
