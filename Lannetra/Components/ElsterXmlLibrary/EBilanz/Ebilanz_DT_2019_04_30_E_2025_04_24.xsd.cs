using System.Xml.Serialization;

#pragma warning disable 1591

namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public class kkelimitedPartnerssumEquityAccountskindsname1 {
        
        private stringItemType itemField;

        private ItemChoiceType65 itemElementNameField;

        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.AaR", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.HE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VAK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.contributionSilentPartners", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.contributionSilentPartnersDeficitItem", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.foreignCurrtranslationDiff", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.netIncomeLoss", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.participationReserves", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.profitLoss", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.profitParticipationCapital", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.retainedProfitsLoss", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.revenueReserves", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.subordinatedCapital", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.subordinatedCapitalDeficitItem", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.uncalledContributionsGenPartner", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType65 ItemElementName {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.ass.DRS12_24", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public class ntassDRS12_241 {
        
        private ntassDRS12_24GroupName1 ntassDRS12_24GroupNameField;

        private stringItemType ntassDRS12_24usefulLifeField;

        private stringItemType ntassDRS12_24depMethodField;

        private monetaryItemType ntassDRS12_24netvalueField;

        private monetaryItemType ntassDRS12_24additionsField;

        private monetaryItemType ntassDRS12_24disposalsField;

        private monetaryItemType ntassDRS12_24plDepYearField;

        private monetaryItemType ntassDRS12_24UnplDepYearField;

        private monetaryItemType ntassDRS12_24AccumDepField;

        private monetaryItemType ntassDRS12_24writeUpsField;

        private monetaryItemType ntassDRS12_24otherChangeField;

        private monetaryItemType ntassDRS12_24exchangeDiffField;

        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName", IsNullable=true, Order=0)]
        public ntassDRS12_24GroupName1 ntassDRS12_24GroupName {
            get {
                return this.ntassDRS12_24GroupNameField;
            }
            set {
                this.ntassDRS12_24GroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.usefulLife", IsNullable=true, Order=1)]
        public stringItemType ntassDRS12_24usefulLife {
            get {
                return this.ntassDRS12_24usefulLifeField;
            }
            set {
                this.ntassDRS12_24usefulLifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.depMethod", IsNullable=true, Order=2)]
        public stringItemType ntassDRS12_24depMethod {
            get {
                return this.ntassDRS12_24depMethodField;
            }
            set {
                this.ntassDRS12_24depMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.netvalue", IsNullable=true, Order=3)]
        public monetaryItemType ntassDRS12_24netvalue {
            get {
                return this.ntassDRS12_24netvalueField;
            }
            set {
                this.ntassDRS12_24netvalueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.additions", IsNullable=true, Order=4)]
        public monetaryItemType ntassDRS12_24additions {
            get {
                return this.ntassDRS12_24additionsField;
            }
            set {
                this.ntassDRS12_24additionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.disposals", IsNullable=true, Order=5)]
        public monetaryItemType ntassDRS12_24disposals {
            get {
                return this.ntassDRS12_24disposalsField;
            }
            set {
                this.ntassDRS12_24disposalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.plDepYear", IsNullable=true, Order=6)]
        public monetaryItemType ntassDRS12_24plDepYear {
            get {
                return this.ntassDRS12_24plDepYearField;
            }
            set {
                this.ntassDRS12_24plDepYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.UnplDepYear", IsNullable=true, Order=7)]
        public monetaryItemType ntassDRS12_24UnplDepYear {
            get {
                return this.ntassDRS12_24UnplDepYearField;
            }
            set {
                this.ntassDRS12_24UnplDepYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.AccumDep", IsNullable=true, Order=8)]
        public monetaryItemType ntassDRS12_24AccumDep {
            get {
                return this.ntassDRS12_24AccumDepField;
            }
            set {
                this.ntassDRS12_24AccumDepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.writeUps", IsNullable=true, Order=9)]
        public monetaryItemType ntassDRS12_24writeUps {
            get {
                return this.ntassDRS12_24writeUpsField;
            }
            set {
                this.ntassDRS12_24writeUpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.otherChange", IsNullable=true, Order=10)]
        public monetaryItemType ntassDRS12_24otherChange {
            get {
                return this.ntassDRS12_24otherChangeField;
            }
            set {
                this.ntassDRS12_24otherChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.exchangeDiff", IsNullable=true, Order=11)]
        public monetaryItemType ntassDRS12_24exchangeDiff {
            get {
                return this.ntassDRS12_24exchangeDiffField;
            }
            set {
                this.ntassDRS12_24exchangeDiffField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01")]
    [System.Xml.Serialization.XmlRootAttribute("nt.ass.DRS12_24.GroupName", Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable=true)]
    public class ntassDRS12_24GroupName1 {
        
        private stringItemType itemField;

        private ItemChoiceType66 itemElementNameField;

        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.BgND", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.UbND", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.head", typeof(stringItemType), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.BgND", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.UbND", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable=true, Order=0)]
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
        public ItemChoiceType66 ItemElementName {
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
