namespace Lannetra.Components.Elster.Schema.V01.Usta2016
{
    using MarkierungsKennzahlType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.MarkierungsKennzahlType;
    using usta_Kz10SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz10SType;
    using usta_Kz26SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz26SType;
    using usta_Kz29SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz29SType;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class usta_UmsatzsteuersondervorauszahlungCType {
        private usta_JahrSType jahrField;
        private string steuernummerField;
        private string kz09Field;
        private usta_Kz10SType kz10Field;
        private bool kz10FieldSpecified;
        private MarkierungsKennzahlType kz23Field;
        private bool kz23FieldSpecified;
        private string kz23_BegruendungField;
        private usta_Kz26SType kz26Field;
        private bool kz26FieldSpecified;
        private usta_Kz29SType kz29Field;
        private bool kz29FieldSpecified;
        private string kz38Field;

        /// <remarks/>
        public usta_JahrSType Jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
            }
        }

        /// <remarks/>
        public string Steuernummer {
            get {
                return this.steuernummerField;
            }
            set {
                this.steuernummerField = value;
            }
        }

        /// <remarks/>
        public string Kz09 {
            get {
                return this.kz09Field;
            }
            set {
                this.kz09Field = value;
            }
        }

        /// <remarks/>
        public usta_Kz10SType Kz10 {
            get {
                return this.kz10Field;
            }
            set {
                this.kz10Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Kz10Specified {
            get {
                return this.kz10FieldSpecified;
            }
            set {
                this.kz10FieldSpecified = value;
            }
        }

        /// <remarks/>
        public MarkierungsKennzahlType Kz23 {
            get {
                return this.kz23Field;
            }
            set {
                this.kz23Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Kz23Specified {
            get {
                return this.kz23FieldSpecified;
            }
            set {
                this.kz23FieldSpecified = value;
            }
        }

        /// <remarks/>
        public string Kz23_Begruendung {
            get {
                return this.kz23_BegruendungField;
            }
            set {
                this.kz23_BegruendungField = value;
            }
        }

        /// <remarks/>
        public usta_Kz26SType Kz26 {
            get {
                return this.kz26Field;
            }
            set {
                this.kz26Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Kz26Specified {
            get {
                return this.kz26FieldSpecified;
            }
            set {
                this.kz26FieldSpecified = value;
            }
        }

        /// <remarks/>
        public usta_Kz29SType Kz29 {
            get {
                return this.kz29Field;
            }
            set {
                this.kz29Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Kz29Specified {
            get {
                return this.kz29FieldSpecified;
            }
            set {
                this.kz29FieldSpecified = value;
            }
        }

        /// <remarks/>
        public string Kz38 {
            get {
                return this.kz38Field;
            }
            set {
                this.kz38Field = value;
            }
        }
    }
}
