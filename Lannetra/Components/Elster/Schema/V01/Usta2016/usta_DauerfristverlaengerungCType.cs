namespace Lannetra.Components.Elster.Schema.V01.Usta2016
{
    using MarkierungsKennzahlType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.MarkierungsKennzahlType;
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
    public class usta_DauerfristverlaengerungCType {
        private usta_JahrSType jahrField;
        private string steuernummerField;
        private string kz09Field;
        private MarkierungsKennzahlType kz23Field;
        private bool kz23FieldSpecified;
        private string kz23_BegruendungField;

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
    }
}
