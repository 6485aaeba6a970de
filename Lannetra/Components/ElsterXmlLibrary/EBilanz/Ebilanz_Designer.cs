namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using Lannetra.Components.ElsterInterfaces.V2;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterObjects;
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema, IElsterTaxCase, IElsterTaxCaseBase, IElsterMain {

        private IClientInfo _clientInfo;
        private IProductInfo _productInfo;
        private TransferHeaderCType transferHeaderField;
        private DatenTeilCType datenTeilField;
        private int _nutzdatenBlockIndex = -1;

        public Elster() { }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount, DatenArtSType datenArtSType)
        {
            this.Init(clientInfo, nutzdatenBlockCount, datenArtSType);
        }

        /// <summary>
        /// Legt die Praeambel der Datei an.
        /// Der Transport-Header wird erzeugt und konfiguriert
        /// </summary>
        /// <param name="clientInfo">Die Configuration wird zur Setzung von Werten an den TransportHeader und NutzdatenBlock benoetigt</param>
        /// <param name="nutzdatenBlockCount">Anzahl Nutzdatenbloecke in der zu uebertragenden Datei</param>
        /// <param name="datenArtSType">Typ der Nutzdaten-Datei</param> 
        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (clientInfo == null) throw new ArgumentException("clientInfo");
            if (clientInfo.ProductInfo == null) throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            if (clientInfo.Provider == null) throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");

            _clientInfo = clientInfo;

            //Produktinformation aus Config holen
            if (clientInfo.ProductInfo != null) _productInfo = clientInfo.ProductInfo;

            _nutzdatenBlockIndex = 1;

            this.TransferHeader = new TransferHeaderCType()
            {
                Verfahren = VerfahrenSType.ElsterBilanz,
                DatenArt = (datenArtSType == null) ? DatenArtSType.Bilanz : (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null ? String.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = _productInfo == null ? String.Empty : _productInfo.HerstellerId,
                RC = new RCCType()
            };

            this.DatenTeil = new DatenTeilCType()
            {
                Nutzdatenblock = new NutzdatenblockCType[nutzdatenBlockCount]
            };
        }

        TestmerkerSType GetTestmerker()
        {
            TestmerkerSType testmerker = TestmerkerSType.Item000000000;
            if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp)
            {
                testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(TaxType));
            }
            return testmerker;
        }

        bool IsTestmerkerSpecified()
        {
            bool specified = false;
            if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp)
            {
                specified = _clientInfo.Provider.TestmerkerSetByApp;
            }
            return specified;
        }

        /// <summary>
        /// Nutzdatenblock für EBilanz hinzufügen.
        /// Braucht nur 1x aufgerufen werden. Strukturiert die Daten entsprechend des Absatz 3.3 Datenübergabe an Elster und das JS-Verfahren
        /// Fertig zum hinzufügen von MetaDaten und Tabellendaten
        /// </summary>      
        /// <returns></returns>
        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount)
        {
            if (this.DatenTeil == null) this.DatenTeil = new DatenTeilCType() { Nutzdatenblock = new NutzdatenblockCType[1] };
            _nutzdatenBlockIndex = 0;

            if (this.DatenTeil.Nutzdatenblock != null)
            {
                this.DatenTeil.Nutzdatenblock[_nutzdatenBlockIndex] = new NutzdatenblockCType()
                {
                    NutzdatenHeader = new NutzdatenHeaderCType()
                    {
                        version = NutzdatenHeaderCTypeVersion.Item10,
                        NutzdatenTicket = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
                        Empfaenger = new NDH_EmpfaengerCType() { id = EmpfaengerIDSType.L, Value = _clientInfo.Empfaenger },
                        Hersteller = new NDH_HerstellerCType() { ProduktName = this._productInfo.AppTitle, ProduktVersion = this._productInfo.Version },
                        DatenLieferant = _clientInfo.DatenLieferant
                    },
                    Nutzdaten = new NutzdatenCType
                    {
                        NutzdatenDaten = null
                    }
                };

                return this.DatenTeil.Nutzdatenblock[_nutzdatenBlockIndex];
            }
            else
            {
                throw new InvalidOperationException("EBilanzSchema.AddNutzdatenblock DatenTeil.Nutzdatenblock == null ");
            }
        }


        public string SerializeSending(bool validateDataPartOnly)
        {
            try
            {
                string xml = new SerializationService(validateDataPartOnly).Serialize(this, true);

                // pfusch, aber erfuellungszweck ist der richtige ...
                // leere zweite nutzdaten einfach rausbrennen 
                xml = xml.Replace("<NutzdatenDaten>", "");
                int pos = xml.IndexOf("</NutzdatenDaten>", StringComparison.CurrentCulture);
                if (pos >= 0)
                    xml = xml.Remove(pos, "</NutzdatenDaten>".Length);

                return xml;
            }
            catch (Exception exc)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(exc.Message);
                if (exc.InnerException != null)
                {
                    sb.AppendLine(exc.InnerException.Message);
                }
                throw new System.IO.InvalidDataException(sb.ToString(), exc);
            }
        }

        public int Code
        {
            get { return 0; }
        }

        public bool IsCorrection
        {
            get { return false; }
        }

        public string SerializeSending()
        {
            return this.SerializeSending(true);
        }

        public string TaxIdentNr
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Steuernummer aus dem NUTZDATENBLOCK holen
        /// Der Wert steht in den Nutzdaten des ersten NUTZDATENBLOCKs
        /// </summary>
        public string TaxNr
        {
            get
            {
                try
                {
                    if (this.DatenTeil != null && this.DatenTeil.Nutzdatenblock != null)
                    {
                        NutzdatenblockCType nutzdatenBlock = this.DatenTeil.Nutzdatenblock.FirstOrDefault();

                        if (nutzdatenBlock != null)
                        {
                            return nutzdatenBlock.Nutzdaten.NutzdatenDaten.TaxNr;
                        }
                    }
                }
                catch { }
                return string.Empty;
            }
        }

        public ElsterTaxType TaxType
        {
            get
            {
                return ElsterTaxType.eBilanz;
            }
        }

        /// <summary>
        /// Das Jahr, für das die Daten abgeliefert werden. Z.B. 2015
        /// </summary>
        public int Year
        {
            get
            {
                try
                {
                    // Jahr aus dem NUTZDATENBLOCK holen
                    // Der Wert steht in den Nutzdaten des ersten NUTZDATENBLOCKs
                    if (DatenTeil != null)
                    {
                        NutzdatenblockCType nutzdatenBlock = this.DatenTeil.Nutzdatenblock.FirstOrDefault();

                        if (nutzdatenBlock != null)
                        {
                            return nutzdatenBlock.Nutzdaten.NutzdatenDaten.Year;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                catch { }
                return 0;
            }
        }

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get { return this.DatenTeil.Nutzdatenblock.ToList<IElsterNutzdatenBlock>(); }
        }

        IElsterTransferHeader IElsterMain.TransferHeader
        {
            get { return this.TransferHeader; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DatenTeilCType DatenTeil {
            get {
                return this.datenTeilField;
            }
            set {
                this.datenTeilField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
        public string HerstellerId{
            get{
                return this.HerstellerID;
            }
        }
        IElsterDatei IElsterTransferHeader.Datei{
            get{
                return this.Datei;
            }
        }
        object IElsterTransferHeader.Datenart{
            get{
                return this.DatenArt;
            }
        }
        IElsterEmpfaenger IElsterTransferHeader.Empfaenger{
            get{
                return this.Empfaenger;
            }
        }
        IElsterRc IElsterTransferHeader.Rc{
            get{
                return this.RC;
            }
        }
        IElsterSigUser IElsterTransferHeader.SigUser{
            get{
                return this.SigUser;
            }
        }
        object IElsterTransferHeader.Testmerker{
            get{
                return this.Testmerker;
            }
        }
        object IElsterTransferHeader.Verfahren{
            get{
                return this.Verfahren;
            }
        }
        object IElsterTransferHeader.Vorgang{
            get{
                return this.Vorgang;
            }
        }
        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz{
            get{
                return this.Zusatz;
            }
        }
        object IElsterTransferHeader.Version{
            get{
                return version;
            }
        }
        /// <summary>
        /// Setzt die Testmerkerkonstante aus dem Testmerkerregister
        /// </summary>
        public void SetTestmerker()
        {
            Testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.eBilanz));
            TestmerkerSpecified = true;
        }
        /// <summary>
        /// Verfahrenskennung
        /// </summary>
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
        
        /// <summary>
        /// Datenart
        /// </summary>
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
        
        /// <summary>
        /// Vorgang
        /// </summary>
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
        
        /// <summary>
        /// Auftrag des Datenlieferanten
        /// </summary>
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
        /// <summary>
        /// Echtheitsnachweis des Datenübermittlers
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Etid {
            get {
                return this.eTIDField;
            }
            set {
                this.eTIDField = value;
            }
        }
        
        /// <summary>
        /// Testmerker
        /// </summary>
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
        
        /// <summary>
        /// Signaturbestätigung
        /// </summary>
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
        
        /// <summary>
        /// Empfänger
        /// </summary>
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
        
        /// <summary>
        /// Herstellerkennung
        /// </summary>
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
        
        /// <summary>
        /// Datenlieferant
        /// </summary>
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
        
        /// <summary>
        /// Eingangsdatum
        /// </summary>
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
        
        /// <summary>
        /// Dateiinformationen
        /// </summary>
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
        
        /// <summary>
        /// Returncode des Datenbetrages
        /// </summary>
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
        
        /// <summary>
        /// Datenlieferanten-Client Versionsnummer
        /// </summary>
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
        
        /// <summary>
        /// Versionsnummer
        /// </summary>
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz {
        
        private string[] infoField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }
        System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.ElsterInfo{
            get{
                return (this.ElsterInfo ?? new string[0]).ToList();
            }
        }
        System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.Info{
            get{
                return (this.Info ?? new string[0]).ToList();
            }
        }
        
        private string[] elsterInfoField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser : IElsterSigUser {
        
        private string[] textField;
        
        /// <summary>
        /// Name, Funktion, eMail-Adresse (optional)
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        System.Collections.Generic.IList<string> IElsterSigUser.Text{
            get{
                return this.Text.ToList();
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCType : IElsterRc {
        
        private string sigInternField;
        
        private string verarbeitungsVersionField;
        
        private RCCTypeRueckgabe rueckgabeField;
        
        private RCCTypeStack stackField;
        
        /// <summary>
        /// Signatur der eingereichten Datei
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SigIntern {
            get {
                return this.sigInternField;
            }
            set {
                this.sigInternField = value;
            }
        }
        
        /// <summary>
        /// Versionsnummer der Eingangsverarbeitung
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VerarbeitungsVersion {
            get {
                return this.verarbeitungsVersionField;
            }
            set {
                this.verarbeitungsVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RCCTypeRueckgabe Rueckgabe {
            get {
                return this.rueckgabeField;
            }
            set {
                this.rueckgabeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RCCTypeStack Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }

        /// <summary>
        /// Get the Signatur der eingereichten Datei
        /// </summary>
        public string SignatureIntern
        {
            get { return this.SigIntern; }
        }

        IElsterRcRueckgabe IElsterRc.Rueckgabe
        {
            get { return this.Rueckgabe; }
        }

        IElsterRcStack IElsterRc.Stack
        {
            get { return this.Stack; }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeStack : IElsterRcStack {
        
        private string codeField;
        
        private string textField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeRueckgabe : IElsterRcRueckgabe {
        
        private string codeField;
        
        private string textField;
        
        /// <summary>
        /// Returncode
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <summary>
        /// Returncodebeschreibung
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class ErstellungType : IElsterErstellung {
        
        private EricType ericField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EricType Eric {
            get {
                return this.ericField;
            }
            set {
                this.ericField = value;
            }
        }

        IElsterEric IElsterErstellung.Eric
        {
            get { return this.Eric; }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class EricType : IElsterEric {
        
        private string[] textField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        System.Collections.Generic.IList<string> IElsterEric.Text{
            get{
                return this.Text.ToList();
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class DateiCType : IElsterDatei {
        
        private VerschluesselungSType verschluesselungField;
        
        private KompressionSType kompressionField;
        
        private string datenGroesseField;
        
        private string transportSchluesselField;
        
        private ErstellungType erstellungField;
        
        /// <summary>
        /// Versiegelungsmerkmal
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }
        
        /// <summary>
        /// Kompressionsverfahren
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }
        
        /// <summary>
        /// Datengröße in Byte (Rohdatengröße)
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string DatenGroesse {
            get {
                return this.datenGroesseField;
            }
            set {
                this.datenGroesseField = value;
            }
        }
        
        /// <summary>
        /// Ende-zu-Ende-Verschlüsselungsverfahren
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }
        
        /// <summary>
        /// ERiC-Erstellungsinformationen
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ErstellungType Erstellung {
            get {
                return this.erstellungField;
            }
            set {
                this.erstellungField = value;
            }
        }
        
        IElsterErstellung IElsterDatei.Erstellung{
            get{
                return this.Erstellung;
            }
        }
        object IElsterDatei.Kompression{
            get{
                return this.Kompression;
            }
        }
        object IElsterDatei.Verschluesselung{
            get{
                return this.Verschluesselung;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class EmpfaengerCType : IElsterEmpfaenger {
        
        private BundeslandSType zielField;
        
        private EmpfaengerCTypeID idField;
        
        public EmpfaengerCType() {
            this.idField = EmpfaengerCTypeID.L;
        }
        
        /// <summary>
        /// Empfängergruppe
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BundeslandSType Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EmpfaengerCTypeID id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        object IElsterEmpfaenger.Ziel{
            get{
                return this.Ziel;
            }
        }
        object IElsterEmpfaenger.Id{
            get{
                return this.id;
            }
        }
    }
}
