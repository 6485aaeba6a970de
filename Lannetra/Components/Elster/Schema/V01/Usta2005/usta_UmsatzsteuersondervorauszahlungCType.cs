namespace Lannetra.Components.Elster.Schema.V01.Usta2005
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_UmsatzsteuersondervorauszahlungCType {

        private usta_JahrSType jahrField;

        private string steuernummerField;

        private string kz09Field;

        private usta_Kz10SType kz10Field;

        private bool kz10FieldSpecified;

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
        [XmlIgnore()]
        public bool Kz10Specified {
            get {
                return this.kz10FieldSpecified;
            }
            set {
                this.kz10FieldSpecified = value;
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
        [XmlIgnore()]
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
        [XmlIgnore()]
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
