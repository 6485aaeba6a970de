namespace Lannetra.Components.ElsterXmlLibrary.Lsta2013
{
    using Kz10 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz10;
    using Kz26 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz26;
    using Kz29 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz29;
    using lstaZeitraumSType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.lstaZeitraumSType;
    using System;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// Return figures. The Kz properties carry no Order attribute, so XmlSerializer writes them in
    /// declaration order. The declaration order must therefore match the schema.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaSteuerfallTypeLohnsteueranmeldung
    {
        private lstaJahrSType jahrField;

        private lstaZeitraumSType zeitraumField;

        private string steuernummerField;

        private string kz09Field;

        /// <summary>
        /// Kz10, Kz26 and Kz29 are enum-backed and use Specified flags. Each one is written only
        /// when its flag is true. The other Kz values are strings, written whenever they are not
        /// null.
        /// </summary>
        private Kz10 kz10Field;

        private bool kz10FieldSpecified;

        private Kz26 kz26Field;

        private bool kz26FieldSpecified;

        private Kz29 kz29Field;

        private bool kz29FieldSpecified;

        private string kz33Field;

        private string kz41Field;

        private string kz42Field;

        private string kz43Field;

        private string kz44Field;

        private string kz47Field;

        private string kz48Field;

        private string kz49Field;

        private string kz61Field;

        private string kz62Field;

        private string kz63Field;

        private string kz64Field;

        private string kz65Field;

        private string kz66Field;

        private string kz67Field;

        private string kz68Field;

        private string kz70Field;

        private string kz72Field;

        private string kz73Field;

        private string kz74Field;

        private string kz78Field;

        private string kz83Field;

        private string kz86Field;

        /// <summary>
        /// The year is an enum type. Year on the filing converts it through Helper.ToString2 before
        /// parsing it as a number.
        /// </summary>
        public lstaJahrSType Jahr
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

        public lstaZeitraumSType Zeitraum
        {
            get
            {
                return this.zeitraumField;
            }
            set
            {
                this.zeitraumField = value;
            }
        }

        public string Steuernummer
        {
            get
            {
                return this.steuernummerField;
            }
            set
            {
                this.steuernummerField = value;
            }
        }

        public string Kz09
        {
            get
            {
                return this.kz09Field;
            }
            set
            {
                this.kz09Field = value;
            }
        }

        public Kz10 Kz10
        {
            get
            {
                return this.kz10Field;
            }
            set
            {
                this.kz10Field = value;
            }
        }

        /// <summary>
        /// Set this to true when assigning Kz10, otherwise the value is dropped on serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kz10Specified
        {
            get
            {
                return this.kz10FieldSpecified;
            }
            set
            {
                this.kz10FieldSpecified = value;
            }
        }

        public Kz26 Kz26
        {
            get
            {
                return this.kz26Field;
            }
            set
            {
                this.kz26Field = value;
            }
        }

        /// <summary>
        /// Set this to true when assigning Kz26, otherwise the value is dropped on serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kz26Specified
        {
            get
            {
                return this.kz26FieldSpecified;
            }
            set
            {
                this.kz26FieldSpecified = value;
            }
        }

        public Kz29 Kz29
        {
            get
            {
                return this.kz29Field;
            }
            set
            {
                this.kz29Field = value;
            }
        }

        /// <summary>
        /// Set this to true when assigning Kz29, otherwise the value is dropped on serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kz29Specified
        {
            get
            {
                return this.kz29FieldSpecified;
            }
            set
            {
                this.kz29FieldSpecified = value;
            }
        }

        public string Kz33
        {
            get
            {
                return this.kz33Field;
            }
            set
            {
                this.kz33Field = value;
            }
        }

        public string Kz41
        {
            get
            {
                return this.kz41Field;
            }
            set
            {
                this.kz41Field = value;
            }
        }

        public string Kz42
        {
            get
            {
                return this.kz42Field;
            }
            set
            {
                this.kz42Field = value;
            }
        }

        public string Kz43
        {
            get
            {
                return this.kz43Field;
            }
            set
            {
                this.kz43Field = value;
            }
        }

        public string Kz44
        {
            get
            {
                return this.kz44Field;
            }
            set
            {
                this.kz44Field = value;
            }
        }

        public string Kz47
        {
            get
            {
                return this.kz47Field;
            }
            set
            {
                this.kz47Field = value;
            }
        }

        public string Kz48
        {
            get
            {
                return this.kz48Field;
            }
            set
            {
                this.kz48Field = value;
            }
        }

        public string Kz49
        {
            get
            {
                return this.kz49Field;
            }
            set
            {
                this.kz49Field = value;
            }
        }

        public string Kz61
        {
            get
            {
                return this.kz61Field;
            }
            set
            {
                this.kz61Field = value;
            }
        }

        public string Kz62
        {
            get
            {
                return this.kz62Field;
            }
            set
            {
                this.kz62Field = value;
            }
        }

        public string Kz63
        {
            get
            {
                return this.kz63Field;
            }
            set
            {
                this.kz63Field = value;
            }
        }

        public string Kz64
        {
            get
            {
                return this.kz64Field;
            }
            set
            {
                this.kz64Field = value;
            }
        }

        public string Kz65
        {
            get
            {
                return this.kz65Field;
            }
            set
            {
                this.kz65Field = value;
            }
        }

        public string Kz66
        {
            get
            {
                return this.kz66Field;
            }
            set
            {
                this.kz66Field = value;
            }
        }

        public string Kz67
        {
            get
            {
                return this.kz67Field;
            }
            set
            {
                this.kz67Field = value;
            }
        }

        public string Kz68
        {
            get
            {
                return this.kz68Field;
            }
            set
            {
                this.kz68Field = value;
            }
        }

        public string Kz70
        {
            get
            {
                return this.kz70Field;
            }
            set
            {
                this.kz70Field = value;
            }
        }

        public string Kz72
        {
            get
            {
                return this.kz72Field;
            }
            set
            {
                this.kz72Field = value;
            }
        }

        public string Kz73
        {
            get
            {
                return this.kz73Field;
            }
            set
            {
                this.kz73Field = value;
            }
        }

        public string Kz74
        {
            get
            {
                return this.kz74Field;
            }
            set
            {
                this.kz74Field = value;
            }
        }

        public string Kz78
        {
            get
            {
                return this.kz78Field;
            }
            set
            {
                this.kz78Field = value;
            }
        }

        public string Kz83
        {
            get
            {
                return this.kz83Field;
            }
            set
            {
                this.kz83Field = value;
            }
        }

        public string Kz86
        {
            get
            {
                return this.kz86Field;
            }
            set
            {
                this.kz86Field = value;
            }
        }
    }
}
