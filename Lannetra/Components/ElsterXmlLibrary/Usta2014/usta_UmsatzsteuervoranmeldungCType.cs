namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    using MarkierungsKennzahlType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.MarkierungsKennzahlType;
    using usta_Kz10SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz10SType;
    using usta_Kz22SType = global::Lannetra.Components.Elster.Schema.V01.Usta2009.usta_Kz22SType;
    using usta_Kz26SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz26SType;
    using usta_Kz29SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz29SType;
    using usta_ZeitraumSType = global::Lannetra.Components.Elster.Schema.V01.Usta2009.usta_ZeitraumSType;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class usta_UmsatzsteuervoranmeldungCType {

        private usta_JahrSType jahrField;

        private usta_ZeitraumSType zeitraumField;

        private string steuernummerField;

        private string kz09Field;

        private usta_Kz10SType kz10Field;

        private bool kz10FieldSpecified;

        private string kz21Field;

        private usta_Kz22SType kz22Field;

        private bool kz22FieldSpecified;

        private MarkierungsKennzahlType kz23Field;

        private bool kz23FieldSpecified;

        private string kz23_BegruendungField;

        private usta_Kz26SType kz26Field;

        private bool kz26FieldSpecified;

        private usta_Kz29SType kz29Field;

        private bool kz29FieldSpecified;

        private string kz35Field;

        private string kz36Field;

        private string kz39Field;

        private string kz41Field;

        private string kz42Field;

        private string kz43Field;

        private string kz44Field;

        private string kz45Field;

        private string kz46Field;

        private string kz47Field;

        private string kz48Field;

        private string kz49Field;

        private string kz52Field;

        private string kz53Field;

        private string kz59Field;

        private string kz60Field;

        private string kz61Field;

        private string kz62Field;

        private string kz63Field;

        private string kz64Field;

        private string kz65Field;

        private string kz66Field;

        private string kz67Field;

        private string kz68Field;

        private string kz69Field;

        private string kz73Field;

        private string kz74Field;

        private string kz76Field;

        private string kz77Field;

        private string kz78Field;

        private string kz79Field;

        private string kz80Field;

        private string kz81Field;

        private string kz83Field;

        private string kz84Field;

        private string kz85Field;

        private string kz86Field;

        private string kz89Field;

        private string kz91Field;

        private string kz93Field;

        private string kz94Field;

        private string kz95Field;

        private string kz96Field;

        private string kz98Field;

        public usta_JahrSType Jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
            }
        }

        public usta_ZeitraumSType Zeitraum {
            get {
                return this.zeitraumField;
            }
            set {
                this.zeitraumField = value;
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

        public usta_Kz10SType Kz10 {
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

        public string Kz21 {
            get {
                return this.kz21Field;
            }
            set {
                this.kz21Field = value;
            }
        }

        public usta_Kz22SType Kz22 {
            get {
                return this.kz22Field;
            }
            set {
                this.kz22Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Kz22Specified {
            get {
                return this.kz22FieldSpecified;
            }
            set {
                this.kz22FieldSpecified = value;
            }
        }

        public MarkierungsKennzahlType Kz23 {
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

        public usta_Kz26SType Kz26 {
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

        public usta_Kz29SType Kz29 {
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

        public string Kz35 {
            get {
                return this.kz35Field;
            }
            set {
                this.kz35Field = value;
            }
        }

        public string Kz36 {
            get {
                return this.kz36Field;
            }
            set {
                this.kz36Field = value;
            }
        }

        public string Kz39 {
            get {
                return this.kz39Field;
            }
            set {
                this.kz39Field = value;
            }
        }

        public string Kz41 {
            get {
                return this.kz41Field;
            }
            set {
                this.kz41Field = value;
            }
        }

        public string Kz42 {
            get {
                return this.kz42Field;
            }
            set {
                this.kz42Field = value;
            }
        }

        public string Kz43 {
            get {
                return this.kz43Field;
            }
            set {
                this.kz43Field = value;
            }
        }

        public string Kz44 {
            get {
                return this.kz44Field;
            }
            set {
                this.kz44Field = value;
            }
        }

        public string Kz45 {
            get {
                return this.kz45Field;
            }
            set {
                this.kz45Field = value;
            }
        }

        public string Kz46 {
            get {
                return this.kz46Field;
            }
            set {
                this.kz46Field = value;
            }
        }

        public string Kz47 {
            get {
                return this.kz47Field;
            }
            set {
                this.kz47Field = value;
            }
        }

        public string Kz48 {
            get {
                return this.kz48Field;
            }
            set {
                this.kz48Field = value;
            }
        }

        public string Kz49 {
            get {
                return this.kz49Field;
            }
            set {
                this.kz49Field = value;
            }
        }

        public string Kz52 {
            get {
                return this.kz52Field;
            }
            set {
                this.kz52Field = value;
            }
        }

        public string Kz53 {
            get {
                return this.kz53Field;
            }
            set {
                this.kz53Field = value;
            }
        }

        public string Kz59 {
            get {
                return this.kz59Field;
            }
            set {
                this.kz59Field = value;
            }
        }

        public string Kz60 {
            get {
                return this.kz60Field;
            }
            set {
                this.kz60Field = value;
            }
        }

        public string Kz61 {
            get {
                return this.kz61Field;
            }
            set {
                this.kz61Field = value;
            }
        }

        public string Kz62 {
            get {
                return this.kz62Field;
            }
            set {
                this.kz62Field = value;
            }
        }

        public string Kz63 {
            get {
                return this.kz63Field;
            }
            set {
                this.kz63Field = value;
            }
        }

        public string Kz64 {
            get {
                return this.kz64Field;
            }
            set {
                this.kz64Field = value;
            }
        }

        public string Kz65 {
            get {
                return this.kz65Field;
            }
            set {
                this.kz65Field = value;
            }
        }

        public string Kz66 {
            get {
                return this.kz66Field;
            }
            set {
                this.kz66Field = value;
            }
        }

        public string Kz67 {
            get {
                return this.kz67Field;
            }
            set {
                this.kz67Field = value;
            }
        }

        public string Kz68 {
            get {
                return this.kz68Field;
            }
            set {
                this.kz68Field = value;
            }
        }

        public string Kz69 {
            get {
                return this.kz69Field;
            }
            set {
                this.kz69Field = value;
            }
        }

        public string Kz73 {
            get {
                return this.kz73Field;
            }
            set {
                this.kz73Field = value;
            }
        }

        public string Kz74 {
            get {
                return this.kz74Field;
            }
            set {
                this.kz74Field = value;
            }
        }

        public string Kz76 {
            get {
                return this.kz76Field;
            }
            set {
                this.kz76Field = value;
            }
        }

        public string Kz77 {
            get {
                return this.kz77Field;
            }
            set {
                this.kz77Field = value;
            }
        }

        public string Kz78 {
            get {
                return this.kz78Field;
            }
            set {
                this.kz78Field = value;
            }
        }

        public string Kz79 {
            get {
                return this.kz79Field;
            }
            set {
                this.kz79Field = value;
            }
        }

        public string Kz80 {
            get {
                return this.kz80Field;
            }
            set {
                this.kz80Field = value;
            }
        }

        public string Kz81 {
            get {
                return this.kz81Field;
            }
            set {
                this.kz81Field = value;
            }
        }

        public string Kz83 {
            get {
                return this.kz83Field;
            }
            set {
                this.kz83Field = value;
            }
        }

        public string Kz84 {
            get {
                return this.kz84Field;
            }
            set {
                this.kz84Field = value;
            }
        }

        public string Kz85 {
            get {
                return this.kz85Field;
            }
            set {
                this.kz85Field = value;
            }
        }

        public string Kz86 {
            get {
                return this.kz86Field;
            }
            set {
                this.kz86Field = value;
            }
        }

        public string Kz89 {
            get {
                return this.kz89Field;
            }
            set {
                this.kz89Field = value;
            }
        }

        public string Kz91 {
            get {
                return this.kz91Field;
            }
            set {
                this.kz91Field = value;
            }
        }

        public string Kz93 {
            get {
                return this.kz93Field;
            }
            set {
                this.kz93Field = value;
            }
        }

        public string Kz94 {
            get {
                return this.kz94Field;
            }
            set {
                this.kz94Field = value;
            }
        }

        public string Kz95 {
            get {
                return this.kz95Field;
            }
            set {
                this.kz95Field = value;
            }
        }

        public string Kz96 {
            get {
                return this.kz96Field;
            }
            set {
                this.kz96Field = value;
            }
        }

        public string Kz98 {
            get {
                return this.kz98Field;
            }
            set {
                this.kz98Field = value;
            }
        }
    }
}
