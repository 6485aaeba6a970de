namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.legalStatus.formerStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidlegalStatusformerStatus {
        
        private stringItemType itemField;
        
        private ItemChoiceType22 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AGKG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AGOHG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AOER", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ASG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.BNVA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.BgewPG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EU", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUF", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUN", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUNasHGT", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUNotherThanHGT", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EWG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EWI", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.FB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.FB43", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.G43", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GBR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GKG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GMBH", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GOHG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.HAJP", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KAOER", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KGAA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KOER", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KOG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KREDITG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.LANDWG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.LFW", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.LTD", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.MUKapG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.MUPersG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.MUnP", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.NRV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OEFSP", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OERREL", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OERVERS", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OHG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.Other.EUN", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.Other.KOER", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.Other.MUN", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.PA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.PG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RAG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RAP", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.REIT", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RHRA", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RHRB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SCE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SJPR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ST", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.UG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.VOER", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.VVAG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ZB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ZK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.soNP", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.soPG", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.soSB", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType22 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.Incorporation.Type", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidIncorporationType {
        
        private stringItemType itemField;
        
        private ItemChoiceType23 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.Incorporation.Type.Type.GR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.Incorporation.Type.Type.HR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.Incorporation.Type.Type.PR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.Incorporation.Type.Type.VR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.Incorporation.Type.Type.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType23 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.org/2003/instance")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.lastTaxAudit", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class gYearItemType {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="gYear")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.sizeClass", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidsizeClass {
        
        private stringItemType itemField;
        
        private ItemChoiceType24 itemElementNameField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.sizeClass.sizeClass.GK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.sizeClass.sizeClass.KK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.sizeClass.sizeClass.KstK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.sizeClass.sizeClass.MK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.sizeClass.sizeClass.NK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.sizeClass.sizeClass.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType24 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.idNo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyididNo {
        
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
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.HRN", IsNullable=true, Order=0)]
        public stringItemType genInfocompanyididNotypecompanyIdHRN {
            get {
                return this.genInfocompanyididNotypecompanyIdHRNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdHRNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.UID", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyididNotypecompanyIdUID {
            get {
                return this.genInfocompanyididNotypecompanyIdUIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.ST13", IsNullable=true, Order=2)]
        public genInfocompanyididNotypecompanyIdST13 genInfocompanyididNotypecompanyIdST13 {
            get {
                return this.genInfocompanyididNotypecompanyIdST13Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdST13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.STID", IsNullable=true, Order=3)]
        public stringItemType genInfocompanyididNotypecompanyIdSTID {
            get {
                return this.genInfocompanyididNotypecompanyIdSTIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSTIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.STWID", IsNullable=true, Order=4)]
        public stringItemType genInfocompanyididNotypecompanyIdSTWID {
            get {
                return this.genInfocompanyididNotypecompanyIdSTWIDField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSTWIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BF4", IsNullable=true, Order=5)]
        public genInfocompanyididNotypecompanyIdBF4 genInfocompanyididNotypecompanyIdBF4 {
            get {
                return this.genInfocompanyididNotypecompanyIdBF4Field;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBF4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BKN", IsNullable=true, Order=6)]
        public stringItemType genInfocompanyididNotypecompanyIdBKN {
            get {
                return this.genInfocompanyididNotypecompanyIdBKNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBKNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BUN", IsNullable=true, Order=7)]
        public stringItemType genInfocompanyididNotypecompanyIdBUN {
            get {
                return this.genInfocompanyididNotypecompanyIdBUNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdBUNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.IN", IsNullable=true, Order=8)]
        public stringItemType genInfocompanyididNotypecompanyIdIN {
            get {
                return this.genInfocompanyididNotypecompanyIdINField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.EN", IsNullable=true, Order=9)]
        public stringItemType genInfocompanyididNotypecompanyIdEN {
            get {
                return this.genInfocompanyididNotypecompanyIdENField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdENField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.SN", IsNullable=true, Order=10)]
        public stringItemType genInfocompanyididNotypecompanyIdSN {
            get {
                return this.genInfocompanyididNotypecompanyIdSNField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.S", IsNullable=true, Order=11)]
        public stringItemType genInfocompanyididNotypecompanyIdS {
            get {
                return this.genInfocompanyididNotypecompanyIdSField;
            }
            set {
                this.genInfocompanyididNotypecompanyIdSField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.bankAcct", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidbankAcct {
        
        private stringItemType genInfocompanyidbankAcctacctHolderNameField;
        
        private stringItemType genInfocompanyidbankAcctbankNameField;
        
        private stringItemType genInfocompanyidbankAcctbankCodeField;
        
        private stringItemType genInfocompanyidbankAcctacctNoField;
        
        private stringItemType genInfocompanyidbankAcctIBANField;
        
        private stringItemType genInfocompanyidbankAcctBICField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.acctHolderName", IsNullable=true, Order=0)]
        public stringItemType genInfocompanyidbankAcctacctHolderName {
            get {
                return this.genInfocompanyidbankAcctacctHolderNameField;
            }
            set {
                this.genInfocompanyidbankAcctacctHolderNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.bankName", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyidbankAcctbankName {
            get {
                return this.genInfocompanyidbankAcctbankNameField;
            }
            set {
                this.genInfocompanyidbankAcctbankNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.bankCode", IsNullable=true, Order=2)]
        public stringItemType genInfocompanyidbankAcctbankCode {
            get {
                return this.genInfocompanyidbankAcctbankCodeField;
            }
            set {
                this.genInfocompanyidbankAcctbankCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.acctNo", IsNullable=true, Order=3)]
        public stringItemType genInfocompanyidbankAcctacctNo {
            get {
                return this.genInfocompanyidbankAcctacctNoField;
            }
            set {
                this.genInfocompanyidbankAcctacctNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.IBAN", IsNullable=true, Order=4)]
        public stringItemType genInfocompanyidbankAcctIBAN {
            get {
                return this.genInfocompanyidbankAcctIBANField;
            }
            set {
                this.genInfocompanyidbankAcctIBANField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.BIC", IsNullable=true, Order=5)]
        public stringItemType genInfocompanyidbankAcctBIC {
            get {
                return this.genInfocompanyidbankAcctBICField;
            }
            set {
                this.genInfocompanyidbankAcctBICField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.industry", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true)]
    public class genInfocompanyidindustry {
        
        private genInfocompanyidindustrykeyType genInfocompanyidindustrykeyTypeField;
        
        private stringItemType genInfocompanyidindustrykeyTypeindustryKeySERLField;
        
        private stringItemType genInfocompanyidindustrykeyEntryField;
        
        private stringItemType genInfocompanyidindustrynameField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType", IsNullable=true, Order=0)]
        public genInfocompanyidindustrykeyType genInfocompanyidindustrykeyType {
            get {
                return this.genInfocompanyidindustrykeyTypeField;
            }
            set {
                this.genInfocompanyidindustrykeyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.SERL", IsNullable=true, Order=1)]
        public stringItemType genInfocompanyidindustrykeyTypeindustryKeySERL {
            get {
                return this.genInfocompanyidindustrykeyTypeindustryKeySERLField;
            }
            set {
                this.genInfocompanyidindustrykeyTypeindustryKeySERLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyEntry", IsNullable=true, Order=2)]
        public stringItemType genInfocompanyidindustrykeyEntry {
            get {
                return this.genInfocompanyidindustrykeyEntryField;
            }
            set {
                this.genInfocompanyidindustrykeyEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.name", IsNullable=true, Order=3)]
        public stringItemType genInfocompanyidindustryname {
            get {
                return this.genInfocompanyidindustrynameField;
            }
            set {
                this.genInfocompanyidindustrynameField = value;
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
