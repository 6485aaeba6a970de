namespace Lannetra.Components.Elster.Schema.V11.Usta2015 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public partial class Datei {
        
        private VerschluesselungSType verschluesselungField;
        
        private KompressionSType kompressionField;
        
        private string transportSchluesselField;
        
        private DateiErstellung erstellungField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateiErstellung Erstellung {
            get {
                return this.erstellungField;
            }
            set {
                this.erstellungField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class DateiErstellung {
        
        private DateiErstellungEric ericField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateiErstellungEric Eric {
            get {
                return this.ericField;
            }
            set {
                this.ericField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class DateiErstellungEric {
        
        private string[] textField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class NutzdatenCType {
        
        private usta_AnmeldungssteuernCType anmeldungssteuernField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public usta_AnmeldungssteuernCType Anmeldungssteuern {
            get {
                return this.anmeldungssteuernField;
            }
            set {
                this.anmeldungssteuernField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class usta_AnmeldungssteuernCType {
        
        private usta_DatenlieferantCType datenLieferantField;
        
        private string erstellungsdatumField;
        
        private usta_SteuerfallCType steuerfallField;
        
        private usta_AnmeldungssteuernCTypeVersion versionField;
        
        private string artField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public usta_DatenlieferantCType DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Erstellungsdatum {
            get {
                return this.erstellungsdatumField;
            }
            set {
                this.erstellungsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public usta_SteuerfallCType Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public usta_AnmeldungssteuernCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string art {
            get {
                return this.artField;
            }
            set {
                this.artField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class usta_DatenlieferantCType {
        
        private string nameField;
        
        private string strasseField;
        
        private string pLZField;
        
        private string ortField;
        
        private string telefonField;
        
        private string emailField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class usta_SteuerfallCType {
        
        private AdresseCType beraterField;
        
        private MandantCType mandantField;
        
        private AdresseCType unternehmerField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AdresseCType Berater {
            get {
                return this.beraterField;
            }
            set {
                this.beraterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MandantCType Mandant {
            get {
                return this.mandantField;
            }
            set {
                this.mandantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AdresseCType Unternehmer {
            get {
                return this.unternehmerField;
            }
            set {
                this.unternehmerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dauerfristverlaengerung", typeof(usta_DauerfristverlaengerungCType), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Umsatzsteuersondervorauszahlung", typeof(usta_UmsatzsteuersondervorauszahlungCType), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Umsatzsteuervoranmeldung", typeof(usta_UmsatzsteuervoranmeldungCType), Order=3)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class AdresseCType {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Namensvorsatz {
            get {
                return this.namensvorsatzField;
            }
            set {
                this.namensvorsatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Namenszusatz {
            get {
                return this.namenszusatzField;
            }
            set {
                this.namenszusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string HNrZusatz {
            get {
                return this.hNrZusatzField;
            }
            set {
                this.hNrZusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AnschriftenZusatz {
            get {
                return this.anschriftenZusatzField;
            }
            set {
                this.anschriftenZusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string AuslandsPLZ {
            get {
                return this.auslandsPLZField;
            }
            set {
                this.auslandsPLZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PostfachOrt {
            get {
                return this.postfachOrtField;
            }
            set {
                this.postfachOrtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string PostfachPLZ {
            get {
                return this.postfachPLZField;
            }
            set {
                this.postfachPLZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string GKPLZ {
            get {
                return this.gKPLZField;
            }
            set {
                this.gKPLZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class MandantCType {
        
        private string nameField;
        
        private string vornameField;
        
        private string mandantenNrField;
        
        private string bearbeiterkennzeichenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MandantenNr {
            get {
                return this.mandantenNrField;
            }
            set {
                this.mandantenNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Bearbeiterkennzeichen {
            get {
                return this.bearbeiterkennzeichenField;
            }
            set {
                this.bearbeiterkennzeichenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class usta_DauerfristverlaengerungCType {
        
        private usta_JahrSType jahrField;
        
        private string steuernummerField;
        
        private string kz09Field;
        
        public usta_JahrSType Jahr {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class usta_UmsatzsteuersondervorauszahlungCType {
        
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
        
        public usta_JahrSType Jahr {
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
        
        public usta_Kz10SType Kz10 {
            get {
                return this.kz10Field;
            }
            set {
                this.kz10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kz10Specified {
            get {
                return this.kz10FieldSpecified;
            }
            set {
                this.kz10FieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kz22Specified {
            get {
                return this.kz22FieldSpecified;
            }
            set {
                this.kz22FieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
