namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30")]
    [System.Xml.Serialization.XmlRootAttribute("nt.ass.DRS12_24", Namespace = "http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IsNullable = true)]
    public class ntassDRS12_24
    {

        private ntassDRS12_24GroupName ntassDRS12_24GroupNameField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.GroupName", IsNullable = true, Order = 0)]
        public ntassDRS12_24GroupName ntassDRS12_24GroupName
        {
            get
            {
                return this.ntassDRS12_24GroupNameField;
            }
            set
            {
                this.ntassDRS12_24GroupNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.usefulLife", IsNullable = true, Order = 1)]
        public stringItemType ntassDRS12_24usefulLife
        {
            get
            {
                return this.ntassDRS12_24usefulLifeField;
            }
            set
            {
                this.ntassDRS12_24usefulLifeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.depMethod", IsNullable = true, Order = 2)]
        public stringItemType ntassDRS12_24depMethod
        {
            get
            {
                return this.ntassDRS12_24depMethodField;
            }
            set
            {
                this.ntassDRS12_24depMethodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.netvalue", IsNullable = true, Order = 3)]
        public monetaryItemType ntassDRS12_24netvalue
        {
            get
            {
                return this.ntassDRS12_24netvalueField;
            }
            set
            {
                this.ntassDRS12_24netvalueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.additions", IsNullable = true, Order = 4)]
        public monetaryItemType ntassDRS12_24additions
        {
            get
            {
                return this.ntassDRS12_24additionsField;
            }
            set
            {
                this.ntassDRS12_24additionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.disposals", IsNullable = true, Order = 5)]
        public monetaryItemType ntassDRS12_24disposals
        {
            get
            {
                return this.ntassDRS12_24disposalsField;
            }
            set
            {
                this.ntassDRS12_24disposalsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.plDepYear", IsNullable = true, Order = 6)]
        public monetaryItemType ntassDRS12_24plDepYear
        {
            get
            {
                return this.ntassDRS12_24plDepYearField;
            }
            set
            {
                this.ntassDRS12_24plDepYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.UnplDepYear", IsNullable = true, Order = 7)]
        public monetaryItemType ntassDRS12_24UnplDepYear
        {
            get
            {
                return this.ntassDRS12_24UnplDepYearField;
            }
            set
            {
                this.ntassDRS12_24UnplDepYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.AccumDep", IsNullable = true, Order = 8)]
        public monetaryItemType ntassDRS12_24AccumDep
        {
            get
            {
                return this.ntassDRS12_24AccumDepField;
            }
            set
            {
                this.ntassDRS12_24AccumDepField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.writeUps", IsNullable = true, Order = 9)]
        public monetaryItemType ntassDRS12_24writeUps
        {
            get
            {
                return this.ntassDRS12_24writeUpsField;
            }
            set
            {
                this.ntassDRS12_24writeUpsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.otherChange", IsNullable = true, Order = 10)]
        public monetaryItemType ntassDRS12_24otherChange
        {
            get
            {
                return this.ntassDRS12_24otherChangeField;
            }
            set
            {
                this.ntassDRS12_24otherChangeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nt.ass.DRS12_24.exchangeDiff", IsNullable = true, Order = 11)]
        public monetaryItemType ntassDRS12_24exchangeDiff
        {
            get
            {
                return this.ntassDRS12_24exchangeDiffField;
            }
            set
            {
                this.ntassDRS12_24exchangeDiffField = value;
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
