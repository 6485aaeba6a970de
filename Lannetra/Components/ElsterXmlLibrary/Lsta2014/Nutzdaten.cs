/*
 * Models the payload of a 2014 wage-tax filing for XmlSerializer: NutzdatenCType wraps a single
 * AnmeldungssteuernCType, which carries the data supplier, a creation date and the tax case. The
 * tax case nests adviser, client and Unternehmer records together with the Lohnsteueranmeldung
 * itself, whose period type and three coded fields are aliased from the 2004 library.
 * AnmeldungssteuernCType is the only type with logic: it defaults its art attribute at
 * construction and derives TaxNr and Year by walking down to the Lohnsteueranmeldung. All other
 * types are property bags whose values pass unchanged between objects and XML.
 */
using System;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2014
{
    using Kz10 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz10;
    using Kz26 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz26;
    using Kz29 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz29;
    using lstaZeitraumSType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.lstaZeitraumSType;
    /// <summary>
    /// Container for the Nutzdaten element. NutzdatenblockCType writes into its Anmeldungssteuern
    /// property, so an instance must exist before an item is added there.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType
    {
        /// <summary>
        /// Holds at most one filing; there is no list, which matches the single-item limit enforced
        /// by NutzdatenblockCType.AddNutzdatenItem.
        /// </summary>
        private AnmeldungssteuernCType anmeldungssteuernField;

        [XmlElement(Order = 0)]
        public AnmeldungssteuernCType Anmeldungssteuern
        {
            get
            {
                return this.anmeldungssteuernField;
            }
            set
            {
                this.anmeldungssteuernField = value;
            }
        }
    }

    /// <summary>
    /// One filing in the payload, usable as INutzdatenItem by the block and as IElsterTaxCaseBase
    /// through TaxNr and Year. The art and version members are XML attributes; the rest are child
    /// elements in Order 0 to 2.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class AnmeldungssteuernCType : INutzdatenItem, IElsterTaxCaseBase
    {
        /// <summary>
        /// Backing fields; only artField receives a value other than its default, in the
        /// constructor.
        /// </summary>
        private lstaDatenlieferantType datenLieferantField;

        private string erstellungsdatumField;

        private lstaSteuerfallType steuerfallField;

        private string artField;

        private AnmeldungssteuernCTypeVersion versionField;

        /// <summary>
        /// XmlSerializer calls this parameterless constructor first, so art starts as "LStA" and is
        /// replaced only if the incoming element carries its own art attribute. An object built in
        /// code gets the attribute without setting it.
        /// </summary>
        public AnmeldungssteuernCType()
        {
            artField = "LStA";
        }

        /// <summary>
        /// Walks Steuerfall.Lohnsteueranmeldung.Steuernummer with no null checks, so both nested
        /// objects must be set before reading it. Otherwise a NullReferenceException is thrown,
        /// whereas Year falls back to 0 in the same situation.
        /// </summary>
        public string TaxNr
        {
            get { return Steuerfall.Lohnsteueranmeldung.Steuernummer; }
        }

        /// <summary>
        /// Turns the Jahr value into text with Helper.ToString2 and parses it as an integer using
        /// the current culture. If that text is "2014" the result is 2014. A missing tax case, a
        /// missing Lohnsteueranmeldung, text that does not parse, or any exception from the helper
        /// all end in 0.
        /// </summary>
        public int Year
        {
            get
            {
                try
                {
                    // The guard avoids a NullReferenceException on partly built objects; the empty
                    // catch covers everything else, including FormatException and
                    // OverflowException from int.Parse.
                    if (Steuerfall != null && Steuerfall.Lohnsteueranmeldung != null)
                        return int.Parse(Helper.ToString2(Steuerfall.Lohnsteueranmeldung.Jahr));
                }
                catch
                {
                }

                // 0 is the single sentinel for "no usable year"; callers cannot tell a missing
                // value from an unparsable one.
                return 0;
            }
        }

        /// <summary>
        /// Optional supplier contact block, written as the first child element.
        /// </summary>
        [XmlElement(Order = 0)]
        public lstaDatenlieferantType DatenLieferant
        {
            get
            {
                return this.datenLieferantField;
            }
            set
            {
                this.datenLieferantField = value;
            }
        }

        /// <summary>
        /// Kept as a raw string; no date format is checked or applied here, so the text is
        /// serialized exactly as set.
        /// </summary>
        [XmlElement(Order = 1)]
        public string Erstellungsdatum
        {
            get
            {
                return this.erstellungsdatumField;
            }
            set
            {
                this.erstellungsdatumField = value;
            }
        }

        /// <summary>
        /// The tax case that TaxNr and Year read from; leaving it null makes Year return 0 and
        /// TaxNr throw.
        /// </summary>
        [XmlElement(Order = 2)]
        public lstaSteuerfallType Steuerfall
        {
            get
            {
                return this.steuerfallField;
            }
            set
            {
                this.steuerfallField = value;
            }
        }

        /// <summary>
        /// Attribute, not element; defaulted by the constructor and overwritten by any value
        /// assigned or deserialized.
        /// </summary>
        [XmlAttribute()]
        public string art
        {
            get
            {
                return this.artField;
            }
            set
            {
                this.artField = value;
            }
        }

        /// <summary>
        /// Serialized into the version attribute of the Anmeldungssteuern element, the attribute
        /// LstaSchema.GetTypeOfXml reads to pick a year-specific root type.
        /// </summary>
        [XmlAttribute()]
        public AnmeldungssteuernCTypeVersion version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// Contact data of the data supplier. Every member is a string, and XmlSerializer leaves out
    /// elements whose value is null, so only filled fields appear in the output.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaDatenlieferantType
    {
        private string nameField;

        private string strasseField;

        private string pLZField;

        private string ortField;

        private string telefonField;

        private string emailField;

        /// <summary>
        /// Order 0 to 5 fixes the sequence Name, Strasse, PLZ, Ort, Telefon, Email in the XML.
        /// Reordering the properties in code does not change it; changing the numbers does.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Strasse
        {
            get
            {
                return this.strasseField;
            }
            set
            {
                this.strasseField = value;
            }
        }

        /// <summary>
        /// Postal code held as text, so leading zeros survive a round trip.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string PLZ
        {
            get
            {
                return this.pLZField;
            }
            set
            {
                this.pLZField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }

    /// <summary>
    /// The tax case: Berater, Mandant, Unternehmer and the filing values. Berater and Unternehmer
    /// share AdresseCType, so both are serialized with the same nineteen optional address elements.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaSteuerfallType
    {
        /// <summary>
        /// Backing fields in the same sequence as the Order values 0 to 3 below.
        /// </summary>
        private AdresseCType beraterField;

        private MandantCType mandantField;

        private AdresseCType unternehmerField;

        private lstaSteuerfallTypeLohnsteueranmeldung lohnsteueranmeldungField;

        /// <summary>
        /// Serialized as the Berater element using the AdresseCType layout.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public AdresseCType Berater
        {
            get
            {
                return this.beraterField;
            }
            set
            {
                this.beraterField = value;
            }
        }

        /// <summary>
        /// Client reference, placed between Berater and Unternehmer in the output by Order 1.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public MandantCType Mandant
        {
            get
            {
                return this.mandantField;
            }
            set
            {
                this.mandantField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public AdresseCType Unternehmer
        {
            get
            {
                return this.unternehmerField;
            }
            set
            {
                this.unternehmerField = value;
            }
        }

        /// <summary>
        /// Holds the values that AnmeldungssteuernCType.TaxNr and Year read.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public lstaSteuerfallTypeLohnsteueranmeldung Lohnsteueranmeldung
        {
            get
            {
                return this.lohnsteueranmeldungField;
            }
            set
            {
                this.lohnsteueranmeldungField = value;
            }
        }
    }

    /// <summary>
    /// Shared address record with nineteen string members in Order 0 to 18. None are required by
    /// this code, and null members are omitted when serialized.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class AdresseCType
    {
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

        /// <summary>
        /// Bezeichnung comes first in the address element sequence, ahead of the personal name
        /// parts.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnungField;
            }
            set
            {
                this.bezeichnungField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                this.vornameField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Namensvorsatz
        {
            get
            {
                return this.namensvorsatzField;
            }
            set
            {
                this.namensvorsatzField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string Namenszusatz
        {
            get
            {
                return this.namenszusatzField;
            }
            set
            {
                this.namenszusatzField = value;
            }
        }

        /// <summary>
        /// Street, house number and its suffix are three separate elements; nothing in this class
        /// joins or checks them.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string Str
        {
            get
            {
                return this.strField;
            }
            set
            {
                this.strField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string Hausnummer
        {
            get
            {
                return this.hausnummerField;
            }
            set
            {
                this.hausnummerField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string HNrZusatz
        {
            get
            {
                return this.hNrZusatzField;
            }
            set
            {
                this.hNrZusatzField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string AnschriftenZusatz
        {
            get
            {
                return this.anschriftenZusatzField;
            }
            set
            {
                this.anschriftenZusatzField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        /// <summary>
        /// PLZ and AuslandsPLZ are independent strings. Nothing in this class chooses between them,
        /// and both are written if both are set.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string PLZ
        {
            get
            {
                return this.pLZField;
            }
            set
            {
                this.pLZField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string AuslandsPLZ
        {
            get
            {
                return this.auslandsPLZField;
            }
            set
            {
                this.auslandsPLZField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                this.landField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string PostfachOrt
        {
            get
            {
                return this.postfachOrtField;
            }
            set
            {
                this.postfachOrtField = value;
            }
        }

        /// <summary>
        /// Postfach, PostfachPLZ and PostfachOrt form a second address alongside the street fields,
        /// again with no cross-checks.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string Postfach
        {
            get
            {
                return this.postfachField;
            }
            set
            {
                this.postfachField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string PostfachPLZ
        {
            get
            {
                return this.postfachPLZField;
            }
            set
            {
                this.postfachPLZField = value;
            }
        }

        /// <summary>
        /// Another postal code kept as text, at Order 16.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string GKPLZ
        {
            get
            {
                return this.gKPLZField;
            }
            set
            {
                this.gKPLZField = value;
            }
        }

        /// <summary>
        /// Telefon and Email close the address sequence at Order 17 and 18.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }

    /// <summary>
    /// Client reference with four string members in Order 0 to 3, serialized as the Mandant element
    /// of the tax case.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class MandantCType
    {
        private string nameField;

        private string vornameField;

        private string mandantenNrField;

        private string bearbeiterkennzeichenField;

        /// <summary>
        /// Name and Vorname of the client, written before MandantenNr and Bearbeiterkennzeichen.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                this.vornameField = value;
            }
        }

        /// <summary>
        /// Stored as text, so any number format, including leading zeros, is kept as given.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string MandantenNr
        {
            get
            {
                return this.mandantenNrField;
            }
            set
            {
                this.mandantenNrField = value;
            }
        }

        /// <summary>
        /// Last client element at Order 3, stored as plain text.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Bearbeiterkennzeichen
        {
            get
            {
                return this.bearbeiterkennzeichenField;
            }
            set
            {
                this.bearbeiterkennzeichenField = value;
            }
        }
    }

    /// <summary>
    /// The filing values themselves. Unlike the other classes here, its properties carry no
    /// XmlElement Order, so their element sequence is not pinned by explicit numbers. Kz10, Kz26
    /// and Kz29 use types from the 2004 library and each has a Specified flag, while Kz09 and Kz33
    /// through Kz86 are plain strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaSteuerfallTypeLohnsteueranmeldung
    {
        /// <summary>
        /// Backing fields. Jahr and Steuernummer are read by AnmeldungssteuernCType; the Kz fields
        /// only pass through serialization.
        /// </summary>
        private lstaJahrSType jahrField;

        private lstaZeitraumSType zeitraumField;

        private string steuernummerField;

        private string kz09Field;

        private Kz10 kz10Field;

        /// <summary>
        /// Each Specified field pairs with the coded field just above it and decides whether that
        /// element is written.
        /// </summary>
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
        /// Read by AnmeldungssteuernCType.Year after conversion with Helper.ToString2; a value that
        /// does not convert to integer text makes Year return 0.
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

        /// <summary>
        /// Period type aliased from the 2004 library; nothing in this document reads it.
        /// </summary>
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

        /// <summary>
        /// Source of AnmeldungssteuernCType.TaxNr, returned as stored without formatting or
        /// validation.
        /// </summary>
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

        /// <summary>
        /// Kz09 is free text, unlike the coded Kz10, Kz26 and Kz29 that follow.
        /// </summary>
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

        /// <summary>
        /// Coded field from the 2004 library. When serializing, it is written only if Kz10Specified
        /// is true, so setting Kz10 alone has no effect on the output.
        /// </summary>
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
        /// XmlSerializer's Specified convention: set to true on read when the element was present,
        /// and must be set to true in code for Kz10 to be written.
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
        /// Same Specified convention, for Kz26.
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
        /// Same Specified convention, for Kz29.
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

        /// <summary>
        /// From Kz33 on, every field is a string, so amounts are kept as text and no number format
        /// or range is enforced here; null fields are omitted from the output.
        /// </summary>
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

        /// <summary>
        /// Numbering is not contiguous. Only the codes declared in this class can be read or
        /// written, and XmlSerializer by default ignores an input element with any other code.
        /// </summary>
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

        /// <summary>
        /// Kz86 is the last declared property of the filing.
        /// </summary>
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
