namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using NDH_EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NDH_EmpfaengerCType;
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema, IElsterTaxCase {
        
        private TransferHeaderCType transferHeaderField;
        
        private NutzdatenblockCType[] datenTeilField;
    
        private const string ElsterSchemeName02 = "elster2002";
        private const string ElsterSchemeContent02 = @"http://www.elster.de/2002/XMLSchema";

        private const string ElsdatElsterDaten = "ElsterDaten";
        private const string ElsdatZentrale = "Zentrale";
        private const string ElsdatDatenbereitsteller = "DatenBereitsteller";
        private const string ElsdatKonfiguration = "Konfiguration";
        private const string ElsdatSendcase = "SendCase";
        private const string ElsdatGuid = "GUID";
        private const string ElsdatSteuerdaten = "Steuerdaten";
        private const string ElsdatRealdata = "RealData";
        private const string ElsdatElster = "Elster";
        private const string ElsdatTransferHeader = "TransferHeader";
        private const string ElsdatElstDatenteil = "DatenTeil";
        private const string ElsdatNdblckNdhHeader = "NutzdatenHeader";
        private const string ElsdatNdblckNutzdaten = "Nutzdaten";
        private const string ElsdatNdblckJste = "Jahressteuererklaerung";
        private const string ElsdatNdblckJsteVorsatz = "Vorsatz";
        private const string ElsdatNdblckJsteVorsatzStNr = "StNr";
        private const string ElsdatEmpfaenger = "Empfaenger";
        private const string ElsdatAnmeldungsSteuern = "Anmeldungssteuern";
        private const string ElsdatNutzdatenTicket = "NutzdatenTicket";
        private const string ElsdatErstellungsdatum = "Erstellungsdatum";
        private const string ElsdatNdblckNdSteuernummer = "Steuernummer";
        private const string ElsdatNdblckNdDatenabholung = "Datenabholung";
        private const string ElsdatElstamEmpfangsbestaetigung = "Empfangsbestaetigung";
        private const string ElsdatTestmerker = "Testmerker";
        private const string ElsdatNdblckNdJahr = "Jahr";
        private const string ElsdatNdblckNdCode = "Zeitraum";

        private IClientInfo _clientInfo;
        private IProductInfo _productInfo;

        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 1)]
        [XmlArrayItemAttribute("Nutzdatenblock", IsNullable=false)]
        public NutzdatenblockCType[] DatenTeil {
            get {
                return this.datenTeilField;
            }
            set {
                this.datenTeilField = value;
            }
        }

        // fortlaufender Index des Nutzdatenblocks im DatenTeil
        private int _nutzdatenBlockIndex = -1;

        public Elster()
        {
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount, DatenArtSType datenArtSType)
        {
            Init(clientInfo, nutzdatenBlockCount, datenArtSType);
        }

        /// <summary>
        /// TransferHeader und den Nutzdatenblock initialisieren
        /// </summary>
        /// <param name="clientInfo"></param>
        /// <param name="nutzdatenBlockCount"></param>
        /// <param name="datenArtSType"></param>
        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (clientInfo == null)
            {
                throw new ArgumentException("clientInfo");
            }
            if (clientInfo.ProductInfo == null)
            {
                throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            }
            if (clientInfo.Provider == null)
            {
                throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
            }

            _clientInfo = clientInfo;

            if (clientInfo.ProductInfo != null)
            {
                _productInfo = clientInfo.ProductInfo;
            }

            TransferHeader = new TransferHeaderCType
            {
                Verfahren = VerfahrenSType.ElsterLohn,
                DatenArt = (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = (clientInfo.Provider.ElsterDataSupplier == null) ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = (_productInfo == null) ? string.Empty : _productInfo.HerstellerId,
                RC = new RCCType()
            };

            DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        /// <summary>
        /// Ermittelt den Testmerker, sofern er von der Anwendung gesetzt wird
        /// </summary>
        /// <returns></returns>
        private TestmerkerSType GetTestmerker()
        {
            var merker = TestmerkerSType.Item000000000;

            if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp)
            {
                var testmerker = Helper.GetTestmerker(ElsterTaxType.Lstb);
                merker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), testmerker);
            }

            return merker;
        }

        private bool IsTestmerkerSpecified()
        {
            var b = false;
            if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp)
            {
                b = _clientInfo.Provider.TestmerkerSetByApp;
            }

            return b;
        }

        /// <summary>
        /// Fügt einen neuen Nutzdatenblock mit Header und leeren Nutzdaten hinzu
        /// </summary>
        public INutzdatenBlock AddNutzdatenBlock(object blockMetaData, int nutzdatenItemCount)
        {

            _nutzdatenBlockIndex++;
            if ((DatenTeil != null) && (_nutzdatenBlockIndex >= DatenTeil.Length))
            {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            }

            if (DatenTeil == null)
            {
                DatenTeil = new NutzdatenblockCType[1];
            }
            DatenTeil[_nutzdatenBlockIndex] = new NutzdatenblockCType
            {
                NutzdatenHeader = new NutzdatenHeaderCType
                {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
                    Empfaenger = new NDH_EmpfaengerCType
                    {
                        id = EmpfaengerIDSType.L,
                        Value = _clientInfo.Empfaenger
                    },
                    Hersteller = new NDH_HerstellerCType
                    {
                        ProduktName = _productInfo.AppTitle,
                        ProduktVersion = _productInfo.Version
                    },
                    DatenLieferant = _clientInfo.DatenLieferant,
                },
                Nutzdaten = new NutzdatenCType { Items = new object[nutzdatenItemCount]}
            };

            return DatenTeil[_nutzdatenBlockIndex];
        }

        /// <summary>
        /// liefert einen string für die Übertragung im Online-Modus von ELSTER
        /// </summary>
        /// <returns></returns>
        public string SerializeSending(bool validateDatenteilOnly)
        {
            try
            {
                var serializationService = new SerializationService(validateDatenteilOnly);
                return serializationService.Serialize(this, true);
            }
            catch (Exception e)
            {
                var msg = new StringBuilder(e.Message);
                if (e.InnerException != null)
                {
                    msg.AppendLine(e.InnerException.Message);
                }

                throw new InvalidDataException(msg.ToString(), e);
            }
        }

        private static byte[] StringToByteArray(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                str = "";
            }

            return Encoding.GetEncoding("iso-8859-15").GetBytes(str);
        }

        public string GetCurrentDateTime()
        {
            var onlyDate = new Nullable<DateTime>(DateTime.Now);
            return string.Format("{0:yyyyMMddHHmmss}", onlyDate.Value);
        }

        protected XmlNode GetNewChildNode(ref XmlDocument xmlDoc, string name)
        {
            var childNode = xmlDoc.CreateNode(XmlNodeType.Element, name, "");
            childNode.InnerText = "";

            return childNode;
        }

        protected XmlNode GetNewChildNode(ref XmlDocument xmlDoc, string name, string value)
        {
            var childNode = xmlDoc.CreateNode(XmlNodeType.Element, name, "");
            childNode.InnerText = value;

            return childNode;
        }

        protected XmlNode GetNewChildNode(ref XmlDocument xmlDoc, string name, byte[] value)
        {
            var childNode = xmlDoc.CreateNode(XmlNodeType.Element, name, "");
            childNode.InnerXml = ByteArrayToString(value);

            return childNode;
        }

        private static string ByteArrayToString(byte[] arr)
        {
            if (arr == null)
            {
                return "";
            }

            return Encoding.GetEncoding("iso-8859-15").GetString(arr);
        }

        public void SetDatasupplier(IElsterDataSupplier dataSupplier)
        {
            if (TransferHeader != null)
            {
                if (dataSupplier != null)
                {
                    TransferHeader.DatenLieferant = dataSupplier.ToString();
                }
            }
        }

        public ElsterTaxType TaxType
        {
            get { return ElsterTaxType.Lstb; }
        }

        public int Year
        {
            get
            {
                if (DatenTeil != null && DatenTeil.Length > 0)
                {
                    return DatenTeil[0].Nutzdaten.Items.OfType<ILstb>().Select(lstb => lstb.Period)
                        .Where(dauer => dauer != null)
                        .Select(dauer => int.Parse(dauer.Year))
                        .FirstOrDefault();
                }

                return 0;
            }
        }

        public int Code
        {
            get
            {
                if (DatenTeil != null && DatenTeil.Length > 0)
                {
                    var nds = DatenTeil[0].Nutzdaten;
                    var dateCode = -1;
                    foreach (var f in nds.Items)
                    {
                        var lstb = f as ILstb;
                        if (lstb == null)
                        {
                            continue;
                        }
                        var period = lstb.Period;
                        if (period == null)
                        {
                            continue;
                        }

                        var dateCodeSpeciman = dateCode < 0 ? -1 : (int)Math.Truncate(dateCode / 10000d);
                        var sCodeLower = period.PeriodStart;
                        GetLowerDateCode(ref sCodeLower, dateCodeSpeciman);
                        var sCodeUpper = period.PeriodEnd;
                        dateCodeSpeciman = dateCode - (10000 * ((int)Math.Truncate(dateCode / 10000d)));
                        GetHigherDateCode(ref sCodeUpper, dateCodeSpeciman);
                        if (sCodeLower.Length == 4 && sCodeUpper.Length == 4)
                        {
                            int l;
                            int.TryParse(sCodeLower, out l);
                            int h;
                            int.TryParse(sCodeUpper, out h);
                            dateCode = (l * 10000) + h;
                        }
                    }

                    return dateCode;
                }
                return 0;
            }
        }

        public bool IsCorrection
        {
            get { return false; }
        }

        public string TaxNr
        {
            get
            {
                if (DatenTeil != null && DatenTeil.Length > 0)
                {
                    var nds = DatenTeil[0].Nutzdaten;
                    foreach (var f in nds.Items)
                    {
                        if (f is ILstb)
                        {
                            var employer = ((ILstb)f).Employer;
                            if (employer != null)
                            {
                                return employer.TaxNumber;
                            }
                        }
                    }
                }

                return string.Empty;
            }
        }

        public string TaxIdentNr
        {
            get
            {
                if (DatenTeil != null && DatenTeil.Length > 0)
                {
                    var nds = DatenTeil[0].Nutzdaten;
                    foreach (var f in nds.Items)
                    {
                        var lstb = f as ILstb;
                        if (lstb != null)
                        {
                            var generalInfo = lstb.GeneralInfo;
                            if (generalInfo != null)
                            {
                                return generalInfo.IdNr;
                            }
                        }
                    }
                }

                return string.Empty;
            }
        }

        public string SerializeSending()
        {
            return SerializeSending(true);
        }
        
        private void GetLowerDateCode(ref string codeValue, int codeSpeciman)
        {
            GetHigherDateCodeIfFlagIsSetTrueElseLower(false, ref codeValue, codeSpeciman);
        }

        private void GetHigherDateCode(ref string codeValue, int codeSpeciman)
        {
            GetHigherDateCodeIfFlagIsSetTrueElseLower(true, ref codeValue, codeSpeciman);
        }

        private static void GetHigherDateCodeIfFlagIsSetTrueElseLower(bool getHigher, ref string codeValue, int codeSpeciman)
        {
            if (codeSpeciman == -1)
            {
                return;
            }

            if (codeValue.Length != 4)
            {
                if (codeSpeciman >= 101)
                {
                    codeValue = codeSpeciman.ToString("d4");
                }
            }
            else
            {
                try
                {
                    int mon;
                    int.TryParse(codeValue.Substring(2, 2), out mon);
                    int day;
                    int.TryParse(codeValue.Substring(0, 2), out day);
                    DateTime dValue = new DateTime(2008, mon, day);
                    
                    mon = codeSpeciman - (100 * ((int)Math.Truncate(codeSpeciman / 100d)));
                    day = (int)Math.Truncate(codeSpeciman / 100d);
                    var dCodeSpeciman = new DateTime(2008, mon, day);
                    if (getHigher)
                    {
                        if (dCodeSpeciman > dValue)
                        {
                            codeValue = codeSpeciman.ToString("d4");
                        }
                    }
                    else
                    {
                        if (dCodeSpeciman < dValue)
                        {
                            codeValue = codeSpeciman.ToString("d4");
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get { return DatenTeil.ToList<IElsterNutzdatenBlock>(); }
        }

        #region Sink-Methoden

        IElsterTransferHeader IElsterMain.TransferHeader
        {
            get { return TransferHeader; }
        }

        #endregion
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRootAttribute("DatenTeil", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class DatenTeilCType {
        
        private NutzdatenblockCType[] nutzdatenblockField;
        
        /// <remarks/>
        [XmlElementAttribute("Nutzdatenblock", Order=0)]
        public NutzdatenblockCType[] Nutzdatenblock {
            get {
                return this.nutzdatenblockField;
            }
            set {
                this.nutzdatenblockField = value;
            }
        }
    }
    


#region Simple Type - BundeslandSType
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum BundeslandSType {
        
        /// <remarks/>
        BW,
        
        /// <remarks/>
        BY,
        
        /// <remarks/>
        BE,
        
        /// <remarks/>
        BB,
        
        /// <remarks/>
        HB,
        
        /// <remarks/>
        HH,
        
        /// <remarks/>
        HE,
        
        /// <remarks/>
        MV,
        
        /// <remarks/>
        ND,
        
        /// <remarks/>
        NW,
        
        /// <remarks/>
        RP,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        SN,
        
        /// <remarks/>
        ST,
        
        /// <remarks/>
        SH,
        
        /// <remarks/>
        TH,
        
        /// <remarks/>
        EC,
        
        /// <remarks/>
        BF,
        
        /// <remarks/>
        BFF,
        
        /// <remarks/>
        CS,
        
        /// <remarks/>
        CD,
        
        /// <remarks/>
        CM,
        
        /// <remarks/>
        DS,
        
        /// <remarks/>
        OP,
        
        /// <remarks/>
        TK,
        
        /// <remarks/>
        ZF,
    }
#endregion

#region Simple Type - DatenArtSType
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum DatenArtSType {

        /// <remarks/>
        [XmlEnumAttribute("34a")]
        Item34a,
        
        /// <remarks/>
        [XmlEnumAttribute("50a")]
        Item50a,
        
        /// <remarks/>
        AAZD,
        
        /// <remarks/>
        AbholungErinnerungEMail,
        
        /// <remarks/>
        AbrufcodeAntrag,
        
        /// <remarks/>
        AbrufcodeEMail,
        
        /// <remarks/>
        AbrufcodeStorno,
        
        /// <remarks/>
        AenderungslisteDUe,
        
        /// <remarks/>
        AenderungslisteElstam,
        
        /// <remarks/>
        AenderungslisteHinweis,
        
        /// <remarks/>
        AenderungslisteStatus,
        
        /// <remarks/>
        AIFA,
        
        /// <remarks/>
        AktenAbgabe,
        
        /// <remarks/>
        ALIST,
        
        /// <remarks/>
        ALB,
        
        /// <remarks/>
        Allgemein,
        
        /// <remarks/>
        ANAuskunft,
        
        /// <remarks/>
        ANAuskunftElstam,
        
        /// <remarks/>
        ANAuskunftRequest,
        
        /// <remarks/>
        AnfrageMeldedaten,
        
        /// <remarks/>
        AnfrMeldedatenIdNr,
        
        /// <remarks/>
        AnfrMeldedatenPerson,
        
        /// <remarks/>
        AntraegeRechteLoeschen,
        
        /// <remarks/>
        AntraegeUndRechte,
        
        /// <remarks/>
        AntragsbriefFreischaltCode,
        
        /// <remarks/>
        AntwortMeldedaten,
        
        /// <remarks/>
        ASPZ,
        
        /// <remarks/>
        ASPZF,
        
        /// <remarks/>
        ASPZR,
        
        /// <remarks/>
        Auftrag,
        
        /// <remarks/>
        AuslaendischeLebensversicherung,
        
        /// <remarks/>
        AVFG,
        
        /// <remarks/>
        AVZF,
        
        /// <remarks/>
        AVZFR,
        
        /// <remarks/>
        AWST,
        
        /// <remarks/>
        AWSTR,
        
        /// <remarks/>
        BA,
        
        /// <remarks/>
        BBANK,
        
        /// <remarks/>
        BescheidBenachrichtigung,
        
        /// <remarks/>
        Bilanz,
        
        /// <remarks/>
        BLZ,
        
        /// <remarks/>
        Brief,
        
        /// <remarks/>
        BRMAntraegeUndRechte,
        
        /// <remarks/>
        BRMFreischaltung,
        
        /// <remarks/>
        BRMNachricht,
        
        /// <remarks/>
        BUCH,
        
        /// <remarks/>
        BUKON,
        
        /// <remarks/>
        BUKOR,
        
        /// <remarks/>
        BUKRD,
        
        /// <remarks/>
        BUKWZ,
        
        /// <remarks/>
        BZStDiverse,
        
        /// <remarks/>
        BZStDiverseRM,
        
        /// <remarks/>
        DAAL,
        
        /// <remarks/>
        DaBu216,
        
        /// <remarks/>
        DEICH,
        
        /// <remarks/>
        DFP1,
        
        /// <remarks/>
        Dialog,
        
        /// <remarks/>
        DSAP1,
        
        /// <remarks/>
        DUeAbmelden,
        
        /// <remarks/>
        DUeAnmelden,
        
        /// <remarks/>
        DUeUmmelden,
        
        /// <remarks/>
        EARLDatenExportDAME,
        
        /// <remarks/>
        EARLDatenExportRMS,
        
        /// <remarks/>
        EAWAuftrag,
        
        /// <remarks/>
        EAWErgebnis,
        
        /// <remarks/>
        EAWRB,
        
        /// <remarks/>
        EAWZAuftrag,
        
        /// <remarks/>
        EAWZErgebnis,
        
        /// <remarks/>
        EAWZwiAuftrag,
        
        /// <remarks/>
        EAWZwiErgebnis,
        
        /// <remarks/>
        Einspruch,
        
        /// <remarks/>
        EKoFreischaltung,
        
        /// <remarks/>
        ELStAMSuche,
        
        /// <remarks/>
        ElsterDivDaten,
        
        /// <remarks/>
        ElsterErklaerungDaten,
        
        /// <remarks/>
        ElsterFTDaten,
        
        /// <remarks/>
        ElsterKMVDaten,
        
        /// <remarks/>
        ElsterLohn2ANDaten,
        
        /// <remarks/>
        ElsterLohn2Daten,
        
        /// <remarks/>
        ElsterLohnInternVersand,
        
        /// <remarks/>
        ElsterLohnInternAuftrag,
        
        /// <remarks/>
        ElsterVaStDaten,
        
        /// <remarks/>
        ElsterZansDaten,
        
        /// <remarks/>
        EMAIL,
        
        /// <remarks/>
        EMAK,
        
        /// <remarks/>
        EMAKF,
        
        /// <remarks/>
        EMSL,
        
        /// <remarks/>
        ErbStBStat,
        
        /// <remarks/>
        ErbStBStatRM,
        
        /// <remarks/>
        ErgMeldedatenIdNr,
        
        /// <remarks/>
        ErgMeldedatenPerson,
        
        /// <remarks/>
        ESB,
        
        /// <remarks/>
        ESSGS,
        
        /// <remarks/>
        ESSRM,
        
        /// <remarks/>
        ESt,
        
        /// <remarks/>
        EStbeschraenkt,
        
        /// <remarks/>
        ESTBR,
        
        /// <remarks/>
        ESTBS,
        
        /// <remarks/>
        EStBStat,
        
        /// <remarks/>
        EStBStatRM,
        
        /// <remarks/>
        ESTGS,
        
        /// <remarks/>
        ESTGX,
        
        /// <remarks/>
        EStGStat,
        
        /// <remarks/>
        EStGStatRM,
        
        /// <remarks/>
        ESTRM,
        
        /// <remarks/>
        ESTRX,
        
        /// <remarks/>
        ESt4BMitteilung,
        
        /// <remarks/>
        EUER,
        
        /// <remarks/>
        EUn,
        
        /// <remarks/>
        EUZinsmitteilung,
        
        /// <remarks/>
        EUZIO,
        
        /// <remarks/>
        EUZIR,
        
        /// <remarks/>
        F15K,
        
        /// <remarks/>
        F15L,
        
        /// <remarks/>
        Fallliste,
        
        /// <remarks/>
        FDSuche,
        
        /// <remarks/>
        FehlerMeldung,
        
        /// <remarks/>
        FEIGS,
        
        /// <remarks/>
        FEIN,
        
        /// <remarks/>
        FEINB,
        
        /// <remarks/>
        FEIRM,
        
        /// <remarks/>
        FISCH,
        
        /// <remarks/>
        FreischaltcodeEMail,
        
        /// <remarks/>
        FreistellungKapitalertraegeBV,
        
        /// <remarks/>
        FSADE,
        
        /// <remarks/>
        FSADV,
        
        /// <remarks/>
        FSAK,
        
        /// <remarks/>
        FSLOG,
        
        /// <remarks/>
        GDA,
        
        /// <remarks/>
        GELF,
        
        /// <remarks/>
        GEWAB,
        
        /// <remarks/>
        GEWAN,
        
        /// <remarks/>
        GEWBA,
        
        /// <remarks/>
        GEWBS,
        
        /// <remarks/>
        GEWBR,
        
        /// <remarks/>
        GEWGI,
        
        /// <remarks/>
        GEWGS,
        
        /// <remarks/>
        GEWHN,
        
        /// <remarks/>
        GEWMB,
        
        /// <remarks/>
        GEWRM,
        
        /// <remarks/>
        GewSt,
        
        /// <remarks/>
        GewStBStat,
        
        /// <remarks/>
        GewStBStatRM,
        
        /// <remarks/>
        GewStGStat,
        
        /// <remarks/>
        GewStGStatRM,
        
        /// <remarks/>
        GewStZ,
        
        /// <remarks/>
        GEWTP,
        
        /// <remarks/>
        GEWUM,
        
        /// <remarks/>
        GEWXX,
        
        /// <remarks/>
        GINSTERLieferung,
        
        /// <remarks/>
        GMB,
        
        /// <remarks/>
        GMBAE,
        
        /// <remarks/>
        GMBAS,
        
        /// <remarks/>
        GMBV,
        
        /// <remarks/>
        GRIPR,
        
        /// <remarks/>
        GRIRM,
        
        /// <remarks/>
        GRSTE,
        
        /// <remarks/>
        GSB,
        
        /// <remarks/>
        GWPH1,
        
        /// <remarks/>
        HHRE,
        
        /// <remarks/>
        HWKD,
        
        /// <remarks/>
        HWKR,
        
        /// <remarks/>
        IDAKT,
        
        /// <remarks/>
        IDARM,
        
        /// <remarks/>
        IdentabgleichArt1,
        
        /// <remarks/>
        IdentabgleichArt2,
        
        /// <remarks/>
        IdentabgleichArt3,
        
        /// <remarks/>
        IdentabgleichArt1RM,
        
        /// <remarks/>
        IdentabgleichArt2RM,
        
        /// <remarks/>
        IdentabgleichArt3RM,
        
        /// <remarks/>
        IDNrInfo,
        
        /// <remarks/>
        IDNrSuche,
        
        /// <remarks/>
        IDSERV,
        
        /// <remarks/>
        IDSERVRM,
        
        /// <remarks/>
        InformationsMeldung,
        
        /// <remarks/>
        KanzleiAnlage,
        
        /// <remarks/>
        KanzleiUpdate,
        
        /// <remarks/>
        KanzleiLoeschen,
        
        /// <remarks/>
        KapEStA,
        
        /// <remarks/>
        KapEStDivAuswertung,
        
        /// <remarks/>
        KapEStDivAufkommen,
        
        /// <remarks/>
        KapEStDivBuchungen,
        
        /// <remarks/>
        KapEStDivNachweis,
        
        /// <remarks/>
        KapEStDivZahlungsaustausch,
        
        /// <remarks/>
        KapEStInvStG,
        
        /// <remarks/>
        KapG,
        
        /// <remarks/>
        KAPID,
        
        /// <remarks/>
        KAPIF,
        
        /// <remarks/>
        KAPIP,
        
        /// <remarks/>
        KARCO,
        
        /// <remarks/>
        KATEW,
        
        /// <remarks/>
        KBL,
        
        /// <remarks/>
        KERH,
        
        /// <remarks/>
        KEVIZZAX,
        
        /// <remarks/>
        KEVIZZBG,
        
        /// <remarks/>
        KEVIZZF0,
        
        /// <remarks/>
        KEVIZZF1,
        
        /// <remarks/>
        KEVIZZGX,
        
        /// <remarks/>
        KEVIZZJX,
        
        /// <remarks/>
        KEVIZZK0,
        
        /// <remarks/>
        KEVIZZKX,
        
        /// <remarks/>
        KEVIZZMX,
        
        /// <remarks/>
        KEVIZZN1,
        
        /// <remarks/>
        KEVIZZN2,
        
        /// <remarks/>
        KEVIZZNX,
        
        /// <remarks/>
        KEVIZZRM,
        
        /// <remarks/>
        KEVIZZRX,
        
        /// <remarks/>
        KEVIZZSX,
        
        /// <remarks/>
        KEVIZZUX,
        
        /// <remarks/>
        KEVIZZWX,
        
        /// <remarks/>
        KEVIZZZX,
        
        /// <remarks/>
        KFEST,
        
        /// <remarks/>
        KFZB,
        
        /// <remarks/>
        KFZD,
        
        /// <remarks/>
        KFZDB,
        
        /// <remarks/>
        KFZE,
        
        /// <remarks/>
        KFZL,
        
        /// <remarks/>
        KFZR,
        
        /// <remarks/>
        KIGE,
        
        /// <remarks/>
        KISTA,
        
        /// <remarks/>
        KISTARM,
        
        /// <remarks/>
        KISTM,
        
        /// <remarks/>
        KIWI,
        
        /// <remarks/>
        KIWIT,
        
        /// <remarks/>
        KKIS,
        
        /// <remarks/>
        KMAuftrag,
        
        /// <remarks/>
        KMErgebnis,
        
        /// <remarks/>
        KMFreistellungsauftrag,
        
        /// <remarks/>
        KMVProtokoll,
        
        /// <remarks/>
        KMVInternVersand,
        
        /// <remarks/>
        KOF,
        
        /// <remarks/>
        KOFZ,
        
        /// <remarks/>
        KOFL,
        
        /// <remarks/>
        Kontoabfrage,
        
        /// <remarks/>
        Kontoinformation,
        
        /// <remarks/>
        Kontrollmitteilung,
        
        /// <remarks/>
        KPAD,
        
        /// <remarks/>
        KPAF,
        
        /// <remarks/>
        KPAP,
        
        /// <remarks/>
        KPBU,
        
        /// <remarks/>
        KPDAK,
        
        /// <remarks/>
        KPDAW,
        
        /// <remarks/>
        KPDNV,
        
        /// <remarks/>
        KPKAU,
        
        /// <remarks/>
        KPKAW,
        
        /// <remarks/>
        KPKAZ,
        
        /// <remarks/>
        KPKRM,
        
        /// <remarks/>
        KPZA,
        
        /// <remarks/>
        KPZAD,
        
        /// <remarks/>
        KPZE,
        
        /// <remarks/>
        KPZL,
        
        /// <remarks/>
        KrankenPflegeVersicherung,
        
        /// <remarks/>
        KSt,
        
        /// <remarks/>
        KSTBS,
        
        /// <remarks/>
        KSTBR,
        
        /// <remarks/>
        KStBStat,
        
        /// <remarks/>
        KStBStatRM,
        
        /// <remarks/>
        KSTGS,
        
        /// <remarks/>
        KStGStat,
        
        /// <remarks/>
        KStGStatRM,
        
        /// <remarks/>
        KSTRM,
        
        /// <remarks/>
        KStGem,
        
        /// <remarks/>
        KStBer1,
        
        /// <remarks/>
        KStBer1a,
        
        /// <remarks/>
        KStKassen1,
        
        /// <remarks/>
        KStPart1,
        
        /// <remarks/>
        KStWiFoe1,
        
        /// <remarks/>
        KStKSt1F278,
        
        /// <remarks/>
        KStZ,
        
        /// <remarks/>
        KV,
        
        /// <remarks/>
        KVABG,
        
        /// <remarks/>
        KVOS,
        
        /// <remarks/>
        LLIST,
        
        /// <remarks/>
        Lohnersatzleistung,
        
        /// <remarks/>
        Loeschliste,
        
        /// <remarks/>
        LStA,
        
        /// <remarks/>
        LStB,
        
        /// <remarks/>
        M1SS,
        
        /// <remarks/>
        M1SSRM,
        
        /// <remarks/>
        MAG,
        
        /// <remarks/>
        MAGA,
        
        /// <remarks/>
        MAGD,
        
        /// <remarks/>
        MAGZ,
        
        /// <remarks/>
        MATIM,
        
        /// <remarks/>
        MATMI,
        
        /// <remarks/>
        MAVIdent,
        
        /// <remarks/>
        MAVIdentRM,
        
        /// <remarks/>
        MAVIM,
        
        /// <remarks/>
        MAVMI,
        
        /// <remarks/>
        MELK,
        
        /// <remarks/>
        MfaStMLF,
        
        /// <remarks/>
        MFSB,
        
        /// <remarks/>
        MitteilungAbrufCode,
        
        /// <remarks/>
        MitteilungKdbZero,
        
        /// <remarks/>
        Negativliste,
        
        /// <remarks/>
        NLIST,
        
        /// <remarks/>
        NVB,
        
        /// <remarks/>
        PersG,
        
        /// <remarks/>
        PersGBStat,
        
        /// <remarks/>
        PersGBStatRM,
        
        /// <remarks/>
        PdfBrief,
        
        /// <remarks/>
        POSLJ,
        
        /// <remarks/>
        POSLM,
        
        /// <remarks/>
        ProtAuslaendischeLebensversicherung,
        
        /// <remarks/>
        ProtErgMeldedatenIdNr,
        
        /// <remarks/>
        ProtErgMeldedatenPerson,
        
        /// <remarks/>
        ProtESt4BMitteilung,
        
        /// <remarks/>
        ProtEUZinsmitteilung,
        
        /// <remarks/>
        ProtKrankenPflegeVersicherung,
        
        /// <remarks/>
        ProtokollAnforderung,
        
        /// <remarks/>
        ProtKMFreistellungsauftrag,
        
        /// <remarks/>
        ProtRBM,
        
        /// <remarks/>
        ProtRiesterVersicherung,
        
        /// <remarks/>
        ProtRuerupVersicherung,
        
        /// <remarks/>
        PUBKY,
        
        /// <remarks/>
        RBM,
        
        /// <remarks/>
        RBMAuftrag,
        
        /// <remarks/>
        RBMErgebnis,
        
        /// <remarks/>
        RDAL,
        
        /// <remarks/>
        Registrierung,
        
        /// <remarks/>
        RegistrierungReVerSt,
        
        /// <remarks/>
        RegistrierungReVerStEMail,
        
        /// <remarks/>
        RFSB,
        
        /// <remarks/>
        RiesterVersicherung,
        
        /// <remarks/>
        RIAIM,
        
        /// <remarks/>
        RIAMI,
        
        /// <remarks/>
        RITIM,
        
        /// <remarks/>
        RITMI,
        
        /// <remarks/>
        RME,
        
        /// <remarks/>
        RuerupVersicherung,
        
        /// <remarks/>
        SADV,
        
        /// <remarks/>
        SADVF,
        
        /// <remarks/>
        SEPA,
        
        /// <remarks/>
        SondEStStat,
        
        /// <remarks/>
        SondEStStatRM,
        
        /// <remarks/>
        SpezRechtAntrag,
        
        /// <remarks/>
        SpezRechtFreischaltung,
        
        /// <remarks/>
        SpezRechtGenehmigung,
        
        /// <remarks/>
        SpezRechtListe,
        
        /// <remarks/>
        SpezRechtStorno,
        
        /// <remarks/>
        SpezRechtTeilnahme,
        
        /// <remarks/>
        SpezRechtVollmachtAnlage,
        
        /// <remarks/>
        SpezRechtVollmachtStorno,
        
        /// <remarks/>
        STBKE,
        
        /// <remarks/>
        StBKontingentierung,
        
        /// <remarks/>
        StBQuote,
        
        /// <remarks/>
        StAb50a,
        
        /// <remarks/>
        STE,
        
        /// <remarks/>
        STK,
        
        /// <remarks/>
        SteuernummernInfo,
        
        /// <remarks/>
        Steuernummernpruefung,
        
        /// <remarks/>
        SteuernummernSuche,
        
        /// <remarks/>
        SV,
        
        /// <remarks/>
        TEST,
        
        /// <remarks/>
        TEST7,
        
        /// <remarks/>
        TOT,
        
        /// <remarks/>
        UnentgeltlicheDepotuebertragung,
        
        /// <remarks/>
        UpdateDatei,
        
        /// <remarks/>
        USB,
        
        /// <remarks/>
        USt,
        
        /// <remarks/>
        UStBStat,
        
        /// <remarks/>
        UStBStatRM,
        
        /// <remarks/>
        USTGS,
        
        /// <remarks/>
        USTRM,
        
        /// <remarks/>
        UStVA,
        
        /// <remarks/>
        UStVABStat,
        
        /// <remarks/>
        UStVABStatRM,
        
        /// <remarks/>
        UStVEU,
        
        /// <remarks/>
        UStVEUF,
        
        /// <remarks/>
        UStVEURM,
        
        /// <remarks/>
        UVVGS,
        
        /// <remarks/>
        UVVRM,
        
        /// <remarks/>
        VCSYN,
        
        /// <remarks/>
        VaStBeleg,
        
        /// <remarks/>
        VaStGinsterListe,
        
        /// <remarks/>
        VaStInfo,
        
        /// <remarks/>
        VaStTeilnehmer,
        
        /// <remarks/>
        VaStQuittung,
        
        /// <remarks/>
        VerfuegungsmitteilungASPZ,
        
        /// <remarks/>
        VerfuegungsmitteilungWOP,
        
        /// <remarks/>
        VERS,
        
        /// <remarks/>
        VFSPR,
        
        /// <remarks/>
        VOBU,
        
        /// <remarks/>
        VOEA,
        
        /// <remarks/>
        VOERS,
        
        /// <remarks/>
        VollmachtAnlage,
        
        /// <remarks/>
        VollmachtLoeschen,
        
        /// <remarks/>
        VorRegBZSt,
        
        /// <remarks/>
        VV,
        
        /// <remarks/>
        VVAEB,
        
        /// <remarks/>
        VVAEF,
        
        /// <remarks/>
        VVAEO,
        
        /// <remarks/>
        VVAM,
        
        /// <remarks/>
        VWDVG,
        
        /// <remarks/>
        WarnMeldung,
        
        /// <remarks/>
        WeDaReAuftrag,
        
        /// <remarks/>
        WeDaReErgebnis,
        
        /// <remarks/>
        Wiederanforderung,
        
        /// <remarks/>
        WiderrufAbfrageRecht,
        
        /// <remarks/>
        WPMB,
        
        /// <remarks/>
        WPMBR,
        
        /// <remarks/>
        WPML,
        
        /// <remarks/>
        WPMLR,
        
        /// <remarks/>
        ZD,
        
        /// <remarks/>
        ZMAlt,
        
        /// <remarks/>
        ZMDO,
        
        /// <remarks/>
        ZMEWJ,
        
        /// <remarks/>
        Suchanfrage,
        
        /// <remarks/>
        ZerlAenderungsDaten,
        
        /// <remarks/>
        ZObELBestaetigung,
        
        /// <remarks/>
        Zuwendungsbestaetigung,
        
        /// <remarks/>
        ZV21a3,
        
        /// <remarks/>
        USEGA,
        
        /// <remarks/>
        VIFAA,
        
        /// <remarks/>
        IDNRA,
        
        /// <remarks/>
        ZOBELA,
        
        /// <remarks/>
        USEGR,
        
        /// <remarks/>
        VIFAR,
        
        /// <remarks/>
        IDNRR,
        
        /// <remarks/>
        ZOBELR,
        
        /// <remarks/>
        WKM,
        
        /// <remarks/>
        RegInfo,
        
        /// <remarks/>
        RegInfoAusschluss,
        
        /// <remarks/>
        RetInfo,
        
        /// <remarks/>
        PayInfo,
        
        /// <remarks/>
        PayReminder,
        
        /// <remarks/>
        RegRequestedInfo,
        
        /// <remarks/>
        RetRequestedInfo,
        
        /// <remarks/>
        RegAkzeptanz,
        
        /// <remarks/>
        RegAkzEinwendung,
        
        /// <remarks/>
        RegAblehnung,
        
        /// <remarks/>
        Erstattung,
        
        /// <remarks/>
        Mahnung,
        
        /// <remarks/>
        RegAnfrage,
        
        /// <remarks/>
        ErklaerungAnfrage,
    }
#endregion
}
