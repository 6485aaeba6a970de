using System;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2013 {
    using DateiCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.DateiCType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class TransferHeaderCType : IElsterTransferHeader {

        private VerfahrenSType verfahrenField;

        private DatenArtSType datenArtField;

        private VorgangSType vorgangField;

        private string transferTicketField;

        private string eTIDField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerfahrenSType Verfahren {
            get {
                return this.verfahrenField;
            }
            set {
                this.verfahrenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DatenArtSType DatenArt {
            get {
                return this.datenArtField;
            }
            set {
                this.datenArtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VorgangSType Vorgang {
            get {
                return this.vorgangField;
            }
            set {
                this.vorgangField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransferTicket {
            get {
                return this.transferTicketField;
            }
            set {
                this.transferTicketField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ETID {
            get {
                return this.eTIDField;
            }
            set {
                this.eTIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TestmerkerSType Testmerker {
            get {
                return this.testmerkerField;
            }
            set {
                this.testmerkerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestmerkerSpecified {
            get {
                return this.testmerkerFieldSpecified;
            }
            set {
                this.testmerkerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TransferHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HerstellerID {
            get {
                return this.herstellerIDField;
            }
            set {
                this.herstellerIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string EingangsDatum {
            get {
                return this.eingangsDatumField;
            }
            set {
                this.eingangsDatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public DateiCType Datei {
            get {
                return this.dateiField;
            }
            set {
                this.dateiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string VersionClient {
            get {
                return this.versionClientField;
            }
            set {
                this.versionClientField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TransferHeaderCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }


        #region members from interface IElsterTransferHeader

        /// <summary>
        /// provider code given by elster
        /// </summary>
        string IElsterTransferHeader.HerstellerId {
            get { return HerstellerID; }
        }

        /// <summary>
        /// this is just a helper to make it easier to get alot of secondary items from
        /// the xml after serialization. this depth is caused by the default configuration 
        /// of the framework which is used for elster implementation.
        /// in elster xml they just build up items who are somehow related, so you end up in 
        /// having Item->Item->Item->Items. so with IElsterFile you are one step deeper in the
        /// default schema so it will be less code in the using programms.
        /// other schemas are welcome to see that this interface is implemented in the transferheader
        /// type. the implementation of this function just returns the items at the same node, 
        /// called "Datei" in this xml, so in the most cases you will just return this.Datei
        /// </summary>
        IElsterDatei IElsterTransferHeader.Datei {
            get { return this.Datei; }
        }

        /// <summary>
        /// kind of data (income, wage, vat...)
        /// there should be a list provided by the xml type, 
        /// helper functions have to ensure the correct value are set when building
        /// </summary>
        object IElsterTransferHeader.Datenart {
            get { return this.DatenArt; }
        }

        /// <summary>
        /// settings of provider and original user or settings of provider and target tax office
        /// depending on the value of Vorgang
        /// </summary>
        IElsterEmpfaenger IElsterTransferHeader.Empfaenger {
            get { return this.Empfaenger; }
        }

        /// <summary>
        /// datareferences to and from server
        /// </summary>
        IElsterRc IElsterTransferHeader.Rc {
            get { return RC; }
        }

        /// <summary>
        /// here you find the elster userdata embedded inside the xml file 
        /// like steuerID, DEL-ID and things like that!
        /// sicherheitsdata @see elsterinterfaces SicherheitsData
        /// </summary>
        IElsterSigUser IElsterTransferHeader.SigUser {
            get { return this.SigUser; }
        }

        /// <summary>
        /// just the xml alement, mostly ignored
        /// </summary>
        object IElsterTransferHeader.Testmerker {
            get { return Testmerker; }
        }

        /// <summary>
        /// just the xml alement, mostly ignored, except set Test to fulfill schema
        /// </summary>
        object IElsterTransferHeader.Verfahren {
            get { return Verfahren; }
        }

        /// <summary>
        /// describes the use of the xml file value somewhere in elster-filesystem, like
        /// systemcontrolled or userspecific... btw this file could be considered as a system control file 
        /// </summary>
        object IElsterTransferHeader.Vorgang {
            get { return Vorgang; }
        }

        /// <summary>
        /// just the xml alement. ignored
        /// </summary>
        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz {
            get { return Zusatz; }
        }

        /// <summary>
        /// xml schema version
        /// </summary>
        object IElsterTransferHeader.Version {
            get { return version; }
        }

        /// <summary>
        /// ETID, very important code for elster internal exchange server.
        /// so save it on the client side to keep track of what happened to the tax report
        /// </summary>
        public string Etid {
            get { return ETID; }
        }


        /// <summary>
        /// help function that set testmerker
        /// subclass knows the how, just set a value for it
        /// </summary>
        public void SetTestmerker() {
            Testmerker = (TestmerkerSType)Helper.FromString(
                    typeof(TestmerkerSType),
                    Helper.GetTestmerker(ElsterTaxType.LSTA));
            TestmerkerSpecified = true;
        }

        #endregion
    }
}
