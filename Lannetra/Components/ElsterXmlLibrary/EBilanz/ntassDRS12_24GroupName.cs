namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.ass.DRS12_24.GroupName", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class ntassDRS12_24GroupName
    {

        private stringItemType itemField;

        private ItemChoiceType60 itemElementNameField;

        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.BgND", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.UbND", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd", typeof(stringItemType),
            Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.BgND", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.UbND", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd", typeof(stringItemType),
            IsNullable = true, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.head", typeof(stringItemType),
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
        public ItemChoiceType60 ItemElementName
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
