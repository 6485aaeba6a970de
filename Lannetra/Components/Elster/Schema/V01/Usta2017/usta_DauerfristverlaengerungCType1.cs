namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {
    using MarkierungsKennzahlType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.MarkierungsKennzahlType1;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_DauerfristverlaengerungCType", Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_DauerfristverlaengerungCType1 {
        
        private usta_JahrSType1 jahrField;
        private string steuernummerField;
        private string kz09Field;
        private MarkierungsKennzahlType1 kz23Field;
        private bool kz23FieldSpecified;
        private string kz23_BegruendungField;
        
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
    }
}
