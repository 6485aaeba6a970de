using System;
using System.Xml.Serialization;

namespace Valvavel.BtrValidation.Core.Xsd.FileList
{
    /// <remarks/>
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Version
    {
        /// <remarks/>
        [XmlAttributeAttribute()]
        public int Year { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool YearSpecified { get; set; }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool Initial { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool InitialSpecified { get; set; }

        /// <remarks/>
        [XmlTextAttribute()]
        public string Value { get; set; }
    }
}
