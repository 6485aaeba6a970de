namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <summary>
    /// The XBRL instance of an E-Bilanz, kept as XML. Tax number and year are read from it: the 13-digit tax number
    /// of the company (de-gcd) and the year of the first context's period.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.xbrl.org/2003/instance")]
    [XmlRootAttribute("xbrl", Namespace="http://www.xbrl.org/2003/instance", IsNullable=false)]
    public class EBilanzCType : INutzdatenItem, IElsterTaxCaseBase {

        private XmlAttribute[] anyAttrField;

        private XmlElement[] anyField;

        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <remarks/>
        [XmlAnyElementAttribute()]
        public XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        private string FirstText(params string[] localNames) {
            if (Any == null) {
                return null;
            }
            XmlElement found = Any.SelectMany(e => Enumerable.Repeat(e, 1).Concat(e.GetElementsByTagName("*").Cast<XmlElement>()))
                .FirstOrDefault(e => localNames.Contains(e.LocalName));
            return found == null ? null : found.InnerText.Trim();
        }

        [XmlIgnore]
        public string TaxNr {
            get { return FirstText("genInfo.company.id.idNo.type.companyId.ST13") ?? string.Empty; }
        }

        [XmlIgnore]
        public int Year {
            get {
                int year;
                string date = FirstText("instant", "endDate");
                return date != null && date.Length >= 4 && int.TryParse(date.Substring(0, 4), out year) ? year : 0;
            }
        }
    }
}
