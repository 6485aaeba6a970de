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
    public class zmTypeUnternehmerZmzeilen
    {

        private boolean_Type anzeigeField;

        private bool widerrufField;

        private zmTypeUnternehmerZmzeilenMzr mzrField;

        private zmTypeUnternehmerZmzeilenZeile[] zeileField;

        private int waehrungField;

        private int meldeartField;

        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public boolean_Type anzeige
        {
            get { return anzeigeField; }
            set { anzeigeField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public bool widerruf
        {
            get { return widerrufField; }
            set { widerrufField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 2)]
        public zmTypeUnternehmerZmzeilenMzr mzr
        {
            get { return mzrField; }
            set { mzrField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute("zeile", Order = 3)]
        public zmTypeUnternehmerZmzeilenZeile[] zeile
        {
            get { return zeileField; }
            set { zeileField = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int waehrung
        {
            get { return waehrungField; }
            set { waehrungField = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int meldeart
        {
            get { return meldeartField; }
            set { meldeartField = value; }
        }
    }
}
