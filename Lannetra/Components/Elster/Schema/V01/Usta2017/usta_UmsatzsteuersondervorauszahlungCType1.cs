namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {
    using MarkierungsKennzahlType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.MarkierungsKennzahlType1;
    using usta_Kz10SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz10SType1;
    using usta_Kz26SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz26SType1;
    using usta_Kz29SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz29SType1;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_UmsatzsteuersondervorauszahlungCType", Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_UmsatzsteuersondervorauszahlungCType1 {
        private usta_JahrSType1 jahrField;
        private string steuernummerField;
        private string kz09Field;
        private usta_Kz10SType1 kz10Field;
        private bool kz10FieldSpecified;
        private MarkierungsKennzahlType1 kz23Field;
        private bool kz23FieldSpecified;
        private string kz23_BegruendungField;
        private usta_Kz26SType1 kz26Field;
        private bool kz26FieldSpecified;
        private usta_Kz29SType1 kz29Field;
        private bool kz29FieldSpecified;
        private string kz38Field;
        
        public usta_JahrSType1 Jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
            }
        }
        
        public string Steuernummer {
            get {
                return this.steuernummerField;
            }
            set {
                this.steuernummerField = value;
            }
        }
        
        public string Kz09 {
            get {
                return this.kz09Field;
            }
            set {
                this.kz09Field = value;
            }
        }
        
        public usta_Kz10SType1 Kz10 {
            get {
                return this.kz10Field;
            }
            set {
                this.kz10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Kz10Specified {
            get {
                return this.kz10FieldSpecified;
            }
            set {
                this.kz10FieldSpecified = value;
            }
        }
        
        public MarkierungsKennzahlType1 Kz23 {
            get {
                return this.kz23Field;
            }
            set {
                this.kz23Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Kz23Specified {
            get {
                return this.kz23FieldSpecified;
            }
            set {
                this.kz23FieldSpecified = value;
            }
        }
        
        public string Kz23_Begruendung {
            get {
                return this.kz23_BegruendungField;
            }
            set {
                this.kz23_BegruendungField = value;
            }
        }
        
        public usta_Kz26SType1 Kz26 {
            get {
                return this.kz26Field;
            }
            set {
                this.kz26Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Kz26Specified {
            get {
                return this.kz26FieldSpecified;
            }
            set {
                this.kz26FieldSpecified = value;
            }
        }
        
        public usta_Kz29SType1 Kz29 {
            get {
                return this.kz29Field;
            }
            set {
                this.kz29Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Kz29Specified {
            get {
                return this.kz29FieldSpecified;
            }
            set {
                this.kz29FieldSpecified = value;
            }
        }
        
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
