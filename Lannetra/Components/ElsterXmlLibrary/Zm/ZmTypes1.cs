using System;

namespace Lannetra.Components.ElsterXmlLibrary.Zm 
{ 
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "anschrift_Type")]
    public class anschrift_Type1
    {

        private string nameField;

        private string adresszusatzField;

        private string strasseField;

        private string hausnrField;

        private string hausnrzusatzField;

        private string plzField;

        private string ortField;

        private string staatField;

        private string telefonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string adresszusatz
        {
            get
            {
                return this.adresszusatzField;
            }
            set
            {
                this.adresszusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string strasse
        {
            get
            {
                return this.strasseField;
            }
            set
            {
                this.strasseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string hausnr
        {
            get
            {
                return this.hausnrField;
            }
            set
            {
                this.hausnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string hausnrzusatz
        {
            get
            {
                return this.hausnrzusatzField;
            }
            set
            {
                this.hausnrzusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string plz
        {
            get
            {
                return this.plzField;
            }
            set
            {
                this.plzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string staat
        {
            get
            {
                return this.staatField;
            }
            set
            {
                this.staatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "zmType")]
    public class zmType1
    {

        private zmTypeUnternehmer1[] unternehmerField;

        private zmTypeVersion1 versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unternehmer", Order = 0)]
        public zmTypeUnternehmer1[] unternehmer
        {
            get
            {
                return this.unternehmerField;
            }
            set
            {
                this.unternehmerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public zmTypeVersion1 version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class zmTypeUnternehmer1
    {

        private string knriField;

        private zulassNr_Type2 zulassNrField;

        private anschrift_Type1 anschriftField;

        private zmTypeUnternehmerZmzeilen1[] zmzeilenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string knri
        {
            get
            {
                return this.knriField;
            }
            set
            {
                this.knriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public zulassNr_Type2 zulassNr
        {
            get
            {
                return this.zulassNrField;
            }
            set
            {
                this.zulassNrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public anschrift_Type1 anschrift
        {
            get
            {
                return this.anschriftField;
            }
            set
            {
                this.anschriftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zm-zeilen", Order = 3)]
        public zmTypeUnternehmerZmzeilen1[] zmzeilen
        {
            get
            {
                return this.zmzeilenField;
            }
            set
            {
                this.zmzeilenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "zulassNr_Type")]
    public class zulassNr_Type2
    {

        private zulassNr_Type11 zulnr1Field;

        private int zulnr2Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public zulassNr_Type11 zulnr1
        {
            get
            {
                return this.zulnr1Field;
            }
            set
            {
                this.zulnr1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int zulnr2
        {
            get
            {
                return this.zulnr2Field;
            }
            set
            {
                this.zulnr2Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class zmTypeUnternehmerZmzeilen1
    {

        private boolean_Type1 anzeigeField;

        private bool widerrufField;

        private zmTypeUnternehmerZmzeilenMzr1 mzrField;

        private zmTypeUnternehmerZmzeilenZeile1[] zeileField;

        private int waehrungField;

        private int meldeartField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public boolean_Type1 anzeige
        {
            get
            {
                return this.anzeigeField;
            }
            set
            {
                this.anzeigeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool widerruf
        {
            get
            {
                return this.widerrufField;
            }
            set
            {
                this.widerrufField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public zmTypeUnternehmerZmzeilenMzr1 mzr
        {
            get
            {
                return this.mzrField;
            }
            set
            {
                this.mzrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zeile", Order = 3)]
        public zmTypeUnternehmerZmzeilenZeile1[] zeile
        {
            get
            {
                return this.zeileField;
            }
            set
            {
                this.zeileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int waehrung
        {
            get
            {
                return this.waehrungField;
            }
            set
            {
                this.waehrungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int meldeart
        {
            get
            {
                return this.meldeartField;
            }
            set
            {
                this.meldeartField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class zmTypeUnternehmerZmzeilenMzr1
    {

        private int quartField;

        private int jahrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int quart
        {
            get
            {
                return this.quartField;
            }
            set
            {
                this.quartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int jahr
        {
            get
            {
                return this.jahrField;
            }
            set
            {
                this.jahrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class zmTypeUnternehmerZmzeilenZeile1
    {

        private string knreField;

        private int betragField;

        private umsatzart_Type1 umsatzartField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string knre
        {
            get
            {
                return this.knreField;
            }
            set
            {
                this.knreField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int betrag
        {
            get
            {
                return this.betragField;
            }
            set
            {
                this.betragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public umsatzart_Type1 umsatzart
        {
            get
            {
                return this.umsatzartField;
            }
            set
            {
                this.umsatzartField = value;
            }
        }
    }
}
