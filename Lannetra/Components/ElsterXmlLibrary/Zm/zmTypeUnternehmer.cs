using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.Zm 
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class zmTypeUnternehmer
    {
        private string knriField;

        private zulassNr_Type zulassNrField;

        private anschrift_Type anschriftField;

        private zmTypeUnternehmerZmzeilen[] zmzeilenField;

        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public string knri
        {
            get { return knriField; }
            set { knriField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public zulassNr_Type zulassNr
        {
            get { return zulassNrField; }
            set { zulassNrField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 2)]
        public anschrift_Type anschrift
        {
            get { return anschriftField; }
            set { anschriftField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute("zm-zeilen", Order = 3)]
        public zmTypeUnternehmerZmzeilen[] zmzeilen
        {
            get { return zmzeilenField; }
            set { zmzeilenField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class zulassNr_Type
    {
        
        private zulassNr_Type1 zulnr1Field;
        
        private int zulnr2Field;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public zulassNr_Type1 zulnr1
        {
            get { return zulnr1Field; }
            set { zulnr1Field = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public int zulnr2
        {
            get { return zulnr2Field; }
            set { zulnr2Field = value; }
        }
    }
}
