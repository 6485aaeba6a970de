using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lannetra.Components.Elster.Schema.V01.Usta2017
{
    using BundeslandSType = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.BundeslandSType;
    using EmpfaengerCTypeID = global::Lannetra.Components.Elster.Schema.V01.Usta2010.EmpfaengerCTypeID;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using MarkierungsKennzahlType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.MarkierungsKennzahlType;
    using MarkierungsKennzahlType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.MarkierungsKennzahlType1;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    using usta_Kz10SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz10SType;
    using usta_Kz10SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz10SType1;
    using usta_Kz22SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz22SType1;
    using usta_Kz26SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz26SType;
    using usta_Kz26SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz26SType1;
    using usta_Kz29SType = global::Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz29SType;
    using usta_Kz29SType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_Kz29SType1;
    using usta_ZeitraumSType1 = global::Lannetra.Components.Elster.Schema.V01.Usta2011.usta_ZeitraumSType1;
    /// <summary>
    /// Umsatzsteuervoranmeldung 2017
    /// </summary>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "usta_UmsatzsteuervoranmeldungCType", Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class usta_UmsatzsteuervoranmeldungCType1
    {
        private usta_JahrSType1 jahrField;
        private usta_ZeitraumSType1 zeitraumField;
        private string steuernummerField;
        private string kz09Field;
        private usta_Kz10SType1 kz10Field;
        private bool kz10FieldSpecified;
        private string kz21Field;
        private usta_Kz22SType1 kz22Field;
        private bool kz22FieldSpecified;
        private MarkierungsKennzahlType1 kz23Field;
        private bool kz23FieldSpecified;
        private string kz23_BegruendungField;
        private usta_Kz26SType1 kz26Field;
        private bool kz26FieldSpecified;
        private usta_Kz29SType1 kz29Field;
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
    
        /// <remarks/>
        public usta_JahrSType1 Jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
            }
        }
    
        /// <remarks/>
        public usta_ZeitraumSType1 Zeitraum {
            get {
                return this.zeitraumField;
            }
            set {
                this.zeitraumField = value;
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
        public usta_Kz10SType1 Kz10 {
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
        public string Kz21 {
            get {
                return this.kz21Field;
            }
            set {
                this.kz21Field = value;
            }
        }
    
        /// <remarks/>
        public usta_Kz22SType1 Kz22 {
            get {
                return this.kz22Field;
            }
            set {
                this.kz22Field = value;
            }
        }
    
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Kz22Specified {
            get {
                return this.kz22FieldSpecified;
            }
            set {
                this.kz22FieldSpecified = value;
            }
        }

        /// <remarks/>
        public MarkierungsKennzahlType1 Kz23 {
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
        public usta_Kz26SType1 Kz26 {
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
        public usta_Kz29SType1 Kz29 {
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
        public string Kz35 {
            get {
                return this.kz35Field;
            }
            set {
                this.kz35Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz36 {
            get {
                return this.kz36Field;
            }
            set {
                this.kz36Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz39 {
            get {
                return this.kz39Field;
            }
            set {
                this.kz39Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz41 {
            get {
                return this.kz41Field;
            }
            set {
                this.kz41Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz42 {
            get {
                return this.kz42Field;
            }
            set {
                this.kz42Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz43 {
            get {
                return this.kz43Field;
            }
            set {
                this.kz43Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz44 {
            get {
                return this.kz44Field;
            }
            set {
                this.kz44Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz45 {
            get {
                return this.kz45Field;
            }
            set {
                this.kz45Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz46 {
            get {
                return this.kz46Field;
            }
            set {
                this.kz46Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz47 {
            get {
                return this.kz47Field;
            }
            set {
                this.kz47Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz48 {
            get {
                return this.kz48Field;
            }
            set {
                this.kz48Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz49 {
            get {
                return this.kz49Field;
            }
            set {
                this.kz49Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz52 {
            get {
                return this.kz52Field;
            }
            set {
                this.kz52Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz53 {
            get {
                return this.kz53Field;
            }
            set {
                this.kz53Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz59 {
            get {
                return this.kz59Field;
            }
            set {
                this.kz59Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz60 {
            get {
                return this.kz60Field;
            }
            set {
                this.kz60Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz61 {
            get {
                return this.kz61Field;
            }
            set {
                this.kz61Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz62 {
            get {
                return this.kz62Field;
            }
            set {
                this.kz62Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz63 {
            get {
                return this.kz63Field;
            }
            set {
                this.kz63Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz64 {
            get {
                return this.kz64Field;
            }
            set {
                this.kz64Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz65 {
            get {
                return this.kz65Field;
            }
            set {
                this.kz65Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz66 {
            get {
                return this.kz66Field;
            }
            set {
                this.kz66Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz67 {
            get {
                return this.kz67Field;
            }
            set {
                this.kz67Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz68 {
            get {
                return this.kz68Field;
            }
            set {
                this.kz68Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz69 {
            get {
                return this.kz69Field;
            }
            set {
                this.kz69Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz73 {
            get {
                return this.kz73Field;
            }
            set {
                this.kz73Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz74 {
            get {
                return this.kz74Field;
            }
            set {
                this.kz74Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz76 {
            get {
                return this.kz76Field;
            }
            set {
                this.kz76Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz77 {
            get {
                return this.kz77Field;
            }
            set {
                this.kz77Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz78 {
            get {
                return this.kz78Field;
            }
            set {
                this.kz78Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz79 {
            get {
                return this.kz79Field;
            }
            set {
                this.kz79Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz80 {
            get {
                return this.kz80Field;
            }
            set {
                this.kz80Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz81 {
            get {
                return this.kz81Field;
            }
            set {
                this.kz81Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz83 {
            get {
                return this.kz83Field;
            }
            set {
                this.kz83Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz84 {
            get {
                return this.kz84Field;
            }
            set {
                this.kz84Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz85 {
            get {
                return this.kz85Field;
            }
            set {
                this.kz85Field = value;
            }
        }
        /// <remarks/>
        public string Kz86 {
            get {
                return this.kz86Field;
            }
            set {
                this.kz86Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz89 {
            get {
                return this.kz89Field;
            }
            set {
                this.kz89Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz91 {
            get {
                return this.kz91Field;
            }
            set {
                this.kz91Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz93 {
            get {
                return this.kz93Field;
            }
            set {
                this.kz93Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz94 {
            get {
                return this.kz94Field;
            }
            set {
                this.kz94Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz95 {
            get {
                return this.kz95Field;
            }
            set {
                this.kz95Field = value;
            }
        }
    
        /// <remarks/>
        public string Kz96 {
            get {
                return this.kz96Field;
            }
            set {
                this.kz96Field = value;
            }
        }

        /// <remarks/>
        public string Kz98 {
            get {
                return this.kz98Field;
            }
            set {
                this.kz98Field = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenblockCType {
        private NutzdatenHeaderCType nutzdatenHeaderField;
        private NutzdatenCType nutzdatenField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public NutzdatenHeaderCType NutzdatenHeader {
            get {
                return this.nutzdatenHeaderField;
            }
            set {
                this.nutzdatenHeaderField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public NutzdatenCType Nutzdaten {
            get {
                return this.nutzdatenField;
            }
            set {
                this.nutzdatenField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    [XmlRootAttribute("NutzdatenHeader", Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
    public class NutzdatenHeaderCType {
        private string nutzdatenTicketField;
        private NDH_EmpfaengerCType empfaengerField;
        private NutzdatenHeaderCTypeSigUser sigUserField;
        private NDH_HerstellerCType herstellerField;
        private string datenLieferantField;
        private NDH_RCCType rcField;
        private NDH_ZusatzCType zusatzField;
        private NutzdatenHeaderCTypeVersion versionField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string NutzdatenTicket {
            get {
                return this.nutzdatenTicketField;
            }
            set {
                this.nutzdatenTicketField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public NDH_EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=2)]
        public NutzdatenHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=3)]
        public NDH_HerstellerCType Hersteller {
            get {
                return this.herstellerField;
            }
            set {
                this.herstellerField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=4)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=5)]
        public NDH_RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=6)]
        public NDH_ZusatzCType Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }
    
        /// <remarks/>
[XmlAttributeAttribute()]
        public NutzdatenHeaderCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_EmpfaengerCType {
        private EmpfaengerIDSType idField;
        private string valueField;
    
        /// <remarks/>
[XmlAttributeAttribute()]
        public EmpfaengerIDSType id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    
        /// <remarks/>
[XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenHeaderCTypeSigUser {
        private string[] textField;
    
        /// <remarks/>
        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_HerstellerCType {
        private string produktNameField;
        private string produktVersionField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string ProduktName {
            get {
                return this.produktNameField;
            }
            set {
                this.produktNameField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string ProduktVersion {
            get {
                return this.produktVersionField;
            }
            set {
                this.produktVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_RCCType {
        private string sigInternField;
        private string verarbeitungsVersionField;
        private NDH_RCCTypeRueckgabe rueckgabeField;
        private NDH_RCCTypeStack stackField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string SigIntern {
            get {
                return this.sigInternField;
            }
            set {
                this.sigInternField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string VerarbeitungsVersion {
            get {
                return this.verarbeitungsVersionField;
            }
            set {
                this.verarbeitungsVersionField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=2)]
        public NDH_RCCTypeRueckgabe Rueckgabe {
            get {
                return this.rueckgabeField;
            }
            set {
                this.rueckgabeField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=3)]
        public NDH_RCCTypeStack Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_RCCTypeRueckgabe {
        private string codeField;
        private string textField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_RCCTypeStack {
        private string codeField;
        private string textField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_ZusatzCType {
        private string[] infoField;
        private string[] elsterInfoField;
    
        /// <remarks/>
[XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class RCCType {
        private string sigInternField;
        private string verarbeitungsVersionField;
        private RCCTypeRueckgabe rueckgabeField;
        private RCCTypeStack stackField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string SigIntern {
            get {
                return this.sigInternField;
            }
            set {
                this.sigInternField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string VerarbeitungsVersion {
            get {
                return this.verarbeitungsVersionField;
            }
            set {
                this.verarbeitungsVersionField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=2)]
        public RCCTypeRueckgabe Rueckgabe {
            get {
                return this.rueckgabeField;
            }
            set {
                this.rueckgabeField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=3)]
        public RCCTypeStack Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeRueckgabe {
        private string codeField;
        private string textField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeStack {
        private string codeField;
        private string textField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class EmpfaengerCType {
        public EmpfaengerCType() {
            this.idField = EmpfaengerCTypeID.L;
        }
    
        private BundeslandSType zielField;
        private EmpfaengerCTypeID idField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public BundeslandSType Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }
    
        /// <remarks/>
[XmlAttributeAttribute()]
        public EmpfaengerCTypeID id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class EricType {
        private string[] textField;
    
        /// <remarks/>
        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class ErstellungType {
        private EricType ericField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public EricType Eric {
            get {
                return this.ericField;
            }
            set {
                this.ericField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class DateiCType {
        private VerschluesselungSType verschluesselungField;
        private KompressionSType kompressionField;
        private string datenGroesseField;
        private string transportSchluesselField;
        private ErstellungType erstellungField;
    
        /// <remarks/>
[XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }

        /// <remarks/>
[XmlElementAttribute(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string DatenGroesse {
            get {
                return this.datenGroesseField;
            }
            set {
                this.datenGroesseField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=3)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }
    
        /// <remarks/>
[XmlElementAttribute(Order=4)]
        public ErstellungType Erstellung {
            get {
                return this.erstellungField;
            }
            set {
                this.erstellungField = value;
            }
        }
    }
    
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
