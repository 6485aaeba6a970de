namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true)]
    public partial class ntrelationshipssalariesActiveMembersBoardsSpecificationpersonal {
        
        private stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalnameField;
        
        private monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalvalueField;
        
        private stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsField;
        
        private monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsfixumField;
        
        private monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsprofitbenfitField;
        
        private monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailslongTermBenefitField;
        
        private monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3valueField;
        
        private stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3commentField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.name", IsNullable=true, Order=0)]
        public stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalname {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalnameField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.value", IsNullable=true, Order=1)]
        public monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalvalue {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalvalueField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonalvalueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.details", IsNullable=true, Order=2)]
        public stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetails {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.details.fixum", IsNullable=true, Order=3)]
        public monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsfixum {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsfixumField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsfixumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.details.profitbenfit", IsNullable=true, Order=4)]
        public monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsprofitbenfit {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsprofitbenfitField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsprofitbenfitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.details.longTermBenefit", IsNullable=true, Order=5)]
        public monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailslongTermBenefit {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailslongTermBenefitField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailslongTermBenefitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.details.DCGK_545_3value", IsNullable=true, Order=6)]
        public monetaryItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3value {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3valueField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.relationships.salariesActiveMembers.BoardsSpecification.personal.details.DCGK_545_3comment", IsNullable=true, Order=7)]
        public stringItemType ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3comment {
            get {
                return this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3commentField;
            }
            set {
                this.ntrelationshipssalariesActiveMembersBoardsSpecificationpersonaldetailsDCGK_545_3commentField = value;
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
