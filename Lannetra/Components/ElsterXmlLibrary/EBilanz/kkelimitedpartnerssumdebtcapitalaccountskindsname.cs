namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("kke.limitedPartners.sumDebtCapitalAccounts.kinds.name", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class kkelimitedPartnerssumDebtCapitalAccountskindsname
    {

        private stringItemType itemField;

        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kke.limitedPartners.sumDebtCapitalAccounts.kinds.name.head", IsNullable = true, Order = 0)]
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
