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
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class zmTypeUnternehmerZmzeilenMzr
    {
        
        private int quartField;
        
        private int jahrField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public int quart
        {
            get { return quartField; }
            set { quartField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public int jahr
        {
            get { return jahrField;}
            set { jahrField = value;}
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class zmTypeUnternehmerZmzeilenZeile
    {
        private string knreField;

        private int betragField;

        private umsatzart_Type umsatzartField;

        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public string knre
        {
            get { return knreField; }
            set { knreField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public int betrag
        {
            get { return betragField; }
            set { betragField = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public umsatzart_Type umsatzart
        {
            get { return umsatzartField; }
            set { umsatzartField = value; }
        }
    }
}
