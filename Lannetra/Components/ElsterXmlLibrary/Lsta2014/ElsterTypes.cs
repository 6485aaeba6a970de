/*
 * Defines the XML-serializable transfer header for the 2014 wage-tax filing, reusing several
 * member types aliased from the 2015 namespaces, and adapts it to IElsterTransferHeader.
 * XmlSerializer writes the properties as elements in their Order values, writes version as an
 * attribute, and writes Testmerker only when TestmerkerSpecified is true. The explicit interface
 * members hand out the same values as object or cast to the shared interfaces, so callers can read
 * headers of any year through one contract. SetTestmerker is the one member that does more than
 * get or set a single field: it fills the test marker and its flag together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2014
{
    using DateiCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.DateiCType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using TransferHeaderCTypeZusatz = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.TransferHeaderCTypeZusatz;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    /// <summary>
    /// XmlRoot lets this type be serialized on its own as a TransferHeader element in the Elster
    /// namespace, not only as a child of another element.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
    public class TransferHeaderCType : IElsterTransferHeader
    {
        /// <summary>
        /// Backing fields for the serialized properties; none are validated or defaulted, so unset
        /// members stay null or at their type's default.
        /// </summary>
        private VerfahrenSType verfahrenField;

        private DatenArtSType datenArtField;

        private VorgangSType vorgangField;

        private string transferTicketField;

        private string eTIDField;

        /// <summary>
        /// Marker whose output is gated by testmerkerFieldSpecified; its value is not written
        /// unless that flag is set.
        /// </summary>
        private TestmerkerSType testmerkerField;

        private bool testmerkerFieldSpecified;

        private TransferHeaderCTypeSigUser sigUserField;

        private EmpfaengerCType empfaengerField;

        private string herstellerIDField;

        private string datenLieferantField;

        private string eingangsDatumField;

        private DateiCType dateiField;

        private RCCType rcField;

        private string versionClientField;

        private TransferHeaderCTypeZusatz zusatzField;

        private TransferHeaderCTypeVersion versionField;

        /// <summary>
        /// Order fixes the element sequence from Verfahren (0) to Zusatz (14). When any element
        /// member uses Order, XmlSerializer requires it on all of them, so a new element needs its
        /// own unique number.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public VerfahrenSType Verfahren
        {
            get
            {
                return this.verfahrenField;
            }
            set
            {
                this.verfahrenField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public DatenArtSType DatenArt
        {
            get
            {
                return this.datenArtField;
            }
            set
            {
                this.datenArtField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public VorgangSType Vorgang
        {
            get
            {
                return this.vorgangField;
            }
            set
            {
                this.vorgangField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string TransferTicket
        {
            get
            {
                return this.transferTicketField;
            }
            set
            {
                this.transferTicketField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string ETID
        {
            get
            {
                return this.eTIDField;
            }
            set
            {
                this.eTIDField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public TestmerkerSType Testmerker
        {
            get
            {
                return this.testmerkerField;
            }
            set
            {
                this.testmerkerField = value;
            }
        }

        /// <summary>
        /// XmlSerializer's Specified convention: false leaves the Testmerker element out on write,
        /// and on read the flag becomes true only when the element was present. XmlIgnore keeps the
        /// flag itself out of the XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestmerkerSpecified
        {
            get
            {
                return this.testmerkerFieldSpecified;
            }
            set
            {
                this.testmerkerFieldSpecified = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public TransferHeaderCTypeSigUser SigUser
        {
            get
            {
                return this.sigUserField;
            }
            set
            {
                this.sigUserField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public EmpfaengerCType Empfaenger
        {
            get
            {
                return this.empfaengerField;
            }
            set
            {
                this.empfaengerField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string HerstellerID
        {
            get
            {
                return this.herstellerIDField;
            }
            set
            {
                this.herstellerIDField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string DatenLieferant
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

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string EingangsDatum
        {
            get
            {
                return this.eingangsDatumField;
            }
            set
            {
                this.eingangsDatumField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public DateiCType Datei
        {
            get
            {
                return this.dateiField;
            }
            set
            {
                this.dateiField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public RCCType RC
        {
            get
            {
                return this.rcField;
            }
            set
            {
                this.rcField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string VersionClient
        {
            get
            {
                return this.versionClientField;
            }
            set
            {
                this.versionClientField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public TransferHeaderCTypeZusatz Zusatz
        {
            get
            {
                return this.zusatzField;
            }
            set
            {
                this.zusatzField = value;
            }
        }

        /// <summary>
        /// Serialized as the version attribute of TransferHeader rather than as a child element;
        /// the lowercase name is the attribute name.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public TransferHeaderCTypeVersion version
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

        /// <summary>
        /// Interface-facing aliases such as HerstellerId and Etid return the schema-spelled
        /// properties unchanged.
        /// </summary>
        public string HerstellerId { get { return HerstellerID; } }

        /// <summary>
        /// Explicit casts to the shared interfaces. A null property yields null, while a non-null
        /// object whose runtime type lacks the interface raises InvalidCastException here.
        /// </summary>
        IElsterDatei IElsterTransferHeader.Datei { get { return (IElsterDatei) Datei; } }

        /// <summary>
        /// Schema-specific values are boxed into object so the interface does not depend on this
        /// year's types; callers must cast or compare against the matching type.
        /// </summary>
        object IElsterTransferHeader.Datenart { get { return DatenArt; } }

        IElsterEmpfaenger IElsterTransferHeader.Empfaenger { get { return (IElsterEmpfaenger) Empfaenger; } }

        IElsterRc IElsterTransferHeader.Rc { get { return (IElsterRc) RC; } }

        IElsterSigUser IElsterTransferHeader.SigUser { get { return (IElsterSigUser) SigUser; } }

        object IElsterTransferHeader.Testmerker { get { return Testmerker; } }

        object IElsterTransferHeader.Verfahren { get { return Verfahren; } }

        object IElsterTransferHeader.Vorgang { get { return Vorgang; } }

        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz { get { return (IElsterTransferHeaderZusatz) Zusatz; } }

        /// <summary>
        /// Exposes the version attribute, boxed like the other schema-typed values.
        /// </summary>
        object IElsterTransferHeader.Version { get { return version; } }

        public string Etid { get { return ETID; } }

        /// <summary>
        /// Converts the text from Helper.GetTestmerker for the Lst tax type into a TestmerkerSType
        /// via Helper.FromString, then raises the Specified flag. Without the second step the
        /// marker would be dropped when serialized.
        /// </summary>
        public void SetTestmerker()
        {
            Testmerker = (TestmerkerSType) Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lst));
            TestmerkerSpecified = true;
        }
    }

    /// <summary>
    /// Anonymous schema type for the SigUser element, whose content is text only.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser : IElsterSigUser
    {

        private string[] textField;

        /// <summary>
        /// XmlText collects the element's text nodes into this array instead of mapping child
        /// elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        /// <summary>
        /// ToList builds a new list on each access, so changes made through the interface do not
        /// reach the Text array.
        /// </summary>
        IList<string> IElsterSigUser.Text { get { return Text.ToList(); } }
    }
}
