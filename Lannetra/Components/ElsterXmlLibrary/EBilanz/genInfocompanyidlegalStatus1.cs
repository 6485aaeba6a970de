namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;   

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.legalStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
    public class genInfocompanyidlegalStatus1 {
        private stringItemType itemField;
        
        private ItemChoiceType49 itemElementNameField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AGKG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AGOHG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.AOER", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ASG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.BNVA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.BgewPG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EU", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUF", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUN", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUNasHGT", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EUNotherThanHGT", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EWG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.EWI", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.FB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.FB43", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.G43", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GBR", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GKG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GMBH", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.GOHG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.HAJP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KAOER", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KGAA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KOER", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KOG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.KREDITG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.LANDWG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.LFW", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.LTD", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.MUKapG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.MUPersG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.MUnP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.NRV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OEFSP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OERREL", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OERVERS", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.OHG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.Other.EUN", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.Other.KOER", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.Other.MUN", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.PA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.PG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RAG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RAP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.REIT", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RHRA", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.RHRB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SCE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SJPR", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.SR", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ST", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.UG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.VOER", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.VVAG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ZB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.ZK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.soNP", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.soPG", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.legalStatus.legalStatus.soSB", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType49 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
