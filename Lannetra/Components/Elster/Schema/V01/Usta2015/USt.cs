using System;
using System.Xml.Serialization;

namespace Lannetra.Components.Elster.Schema.V01.Usta2015
{
    using usta_Kz10SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz10SType;
    using usta_Kz26SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz26SType;
    using usta_Kz29SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz29SType;
    /// <summary>
    /// The data of a ELSTER transmission file.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NutzdatenCType {
        
        private usta_AnmeldungssteuernCType anmeldungssteuernField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public usta_AnmeldungssteuernCType Anmeldungssteuern {
            get {
                return this.anmeldungssteuernField;
            }
            set {
                this.anmeldungssteuernField = value;
            }
        }
    }
    
    /// <summary>
    /// Anmeldungssteuern-Inhalte.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_AnmeldungssteuernCType {
        
        private usta_DatenlieferantCType datenLieferantField;
        
        private string erstellungsdatumField;
        
        private usta_SteuerfallCType steuerfallField;
        
        private usta_AnmeldungssteuernCTypeVersion versionField;
        
        private string artField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public usta_DatenlieferantCType DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string Erstellungsdatum {
            get {
                return this.erstellungsdatumField;
            }
            set {
                this.erstellungsdatumField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public usta_SteuerfallCType Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public usta_AnmeldungssteuernCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public string art {
            get {
                return this.artField;
            }
            set {
                this.artField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_DatenlieferantCType {
        
        private string nameField;
        
        private string strasseField;
        
        private string pLZField;
        
        private string ortField;
        
        private string telefonField;
        
        private string emailField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=4)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=5)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_SteuerfallCType {
        
        private AdresseCType beraterField;
        
        private MandantCType mandantField;
        
        private AdresseCType unternehmerField;
        
        private object itemField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public AdresseCType Berater {
            get {
                return this.beraterField;
            }
            set {
                this.beraterField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public MandantCType Mandant {
            get {
                return this.mandantField;
            }
            set {
                this.mandantField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public AdresseCType Unternehmer {
            get {
                return this.unternehmerField;
            }
            set {
                this.unternehmerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("Dauerfristverlaengerung", typeof(usta_DauerfristverlaengerungCType), Order=3)]
        [XmlElement("Umsatzsteuersondervorauszahlung", typeof(usta_UmsatzsteuersondervorauszahlungCType), Order=3)]
        [XmlElement("Umsatzsteuervoranmeldung", typeof(usta_UmsatzsteuervoranmeldungCType), Order=3)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AdresseCType {
        
        private string bezeichnungField;
        
        private string nameField;
        
        private string vornameField;
        
        private string namensvorsatzField;
        
        private string namenszusatzField;
        
        private string strField;
        
        private string hausnummerField;
        
        private string hNrZusatzField;
        
        private string anschriftenZusatzField;
        
        private string ortField;
        
        private string pLZField;
        
        private string auslandsPLZField;
        
        private string landField;
        
        private string postfachOrtField;
        
        private string postfachField;
        
        private string postfachPLZField;
        
        private string gKPLZField;
        
        private string telefonField;
        
        private string emailField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string Namensvorsatz {
            get {
                return this.namensvorsatzField;
            }
            set {
                this.namensvorsatzField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=4)]
        public string Namenszusatz {
            get {
                return this.namenszusatzField;
            }
            set {
                this.namenszusatzField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=5)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=6)]
        public string Hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=7)]
        public string HNrZusatz {
            get {
                return this.hNrZusatzField;
            }
            set {
                this.hNrZusatzField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=8)]
        public string AnschriftenZusatz {
            get {
                return this.anschriftenZusatzField;
            }
            set {
                this.anschriftenZusatzField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=9)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=10)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=11)]
        public string AuslandsPLZ {
            get {
                return this.auslandsPLZField;
            }
            set {
                this.auslandsPLZField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=12)]
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=13)]
        public string PostfachOrt {
            get {
                return this.postfachOrtField;
            }
            set {
                this.postfachOrtField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=14)]
        public string Postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=15)]
        public string PostfachPLZ {
            get {
                return this.postfachPLZField;
            }
            set {
                this.postfachPLZField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=16)]
        public string GKPLZ {
            get {
                return this.gKPLZField;
            }
            set {
                this.gKPLZField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=17)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=18)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MandantCType {
        
        private string nameField;
        
        private string vornameField;
        
        private string mandantenNrField;
        
        private string bearbeiterkennzeichenField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public string MandantenNr {
            get {
                return this.mandantenNrField;
            }
            set {
                this.mandantenNrField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string Bearbeiterkennzeichen {
            get {
                return this.bearbeiterkennzeichenField;
            }
            set {
                this.bearbeiterkennzeichenField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_DauerfristverlaengerungCType {
        
        private usta_JahrSType jahrField;
        
        private string steuernummerField;
        
        private string kz09Field;
        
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
    }
    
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
