namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class kkelimitedPartnerssumEquityAccountskindsname
    {

        private stringItemType itemField;

        private ItemChoiceType59 itemElementNameField;

        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.AaR", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.HE", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VAK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaEK", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.DaFK", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FK", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.FO", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.KK", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.S", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VK", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VVK", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.VkE", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEE", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.aEnE", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.contributionSilentPartners", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.contributionSilentPartnersDeficitItem", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.foreignCurrtranslationDiff", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.head", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgE", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.nVgV", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.netIncomeLoss", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.participationReserves", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.profitLoss", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.profitParticipationCapital", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.retainedProfitsLoss", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.revenueReserves", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.subordinatedCapital", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.subordinatedCapitalDeficitItem", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.taxAdjustmentItem", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumEquityAccounts.kinds.name.kkth.uncalledContributionsGenPartner", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public stringItemType Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType59 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
