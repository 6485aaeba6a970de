namespace Lannetra.Components.Elster.Schema.V11.Usta2008 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum BundeslandSType {
        
        BW,
        
        BY,
        
        BE,
        
        BB,
        
        HB,
        
        HH,
        
        HE,
        
        MV,
        
        NI,
        
        NW,
        
        RP,
        
        SL,
        
        SN,
        
        ST,
        
        SH,
        
        TH,
        
        EC,
        
        BF,
        
        CS,
        
        CD,
        
        CM,
        
        CN,
        
        DS,
        
        OP,
        
        TK,
        
        ZF,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("DatenArt", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum DatenArtSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("34a")]
        Item34a,
        
        [System.Xml.Serialization.XmlEnumAttribute("50a")]
        Item50a,
        
        AAZD,
        
        AbholungErinnerungEMail,
        
        Abholverlangen,
        
        AktivierungsbriefReVerSt,
        
        AktivierungsbriefBZSt,
        
        Fristverlaengerung,
        
        AnpassungVorauszahlung,
        
        AnstossTestnachricht,
        
        NeueAdresse,
        
        NeueBankverbindung,
        
        NachreichenBelege,
        
        SachlicheBilligkeitsgruende,
        
        PersoenlicheBilligkeitsgruende,
        
        AusschlussAntwort,
        
        WiederbelegungAntwort,
        
        Erlass,
        
        Vollstreckungsaufschub,
        
        SonstigeNachrichten,
        
        AbrufcodeAntrag,
        
        AbrufcodeEMail,
        
        AbrufcodeStorno,
        
        AenderungslisteDUe,
        
        AenderungslisteElstam,
        
        AenderungslisteHinweis,
        
        AenderungslisteStatus,

        AIFA,

	AktenAbgabe,
	AktenAbgabeInfo,
	ALB,
	Allgemein,
	ANAuskunft,
	ANAuskunftElstam,
	ANAuskunftRequest,

	AnfrageMeldedaten,
	AnfrMeldedatenIdNr,
	AnfrMeldedatenPerson,
	AntraegeRechteLoeschen,
        AntraegeUndRechte,
        AntragsbriefFreischaltCode,

	AntwortMeldedaten,
	ASPZ,
	ASPZF,
	ASPZR,
	Auftrag,

	AuslaendischeLebensversicherung,
	AVFG,
	AVIATA,
	AVZF,
	AVZFR,
	AWST,
	AWSTR,
	BA,

	BBANK,
	BescheidBenachrichtigung,
	BescheidnachrichtAnEOP,
	Bilanz,
	BLZ,

	Brief,
	BRMAntraegeUndRechte,
        BRMFreischaltung,
	BRMNachricht,
        BRMRueckmeldungDaten,
        BRMRueckmeldungBestDB,

	BUCH,
	BUKON,
	BUKOR,
	BUKRD,
	BUKWZ,
	BZStDiverse,
	BZStDiverseRM,
	CRS,
	CRSRM,
	DAAL,
	DaBu216,
	DEICH,
	Dialog,

	DUeAbmelden,
	DUeAnmelden,
	DUeUmmelden,
	EARLDatenExportDAME,
	EARLDatenExportRMS,
	EAWAuftrag,
	EAWErgebnis,
	EAWRB,
	ECOM,
	ECOMRM,
	EGVPNachricht,

	Empfangsbekenntnis,
	Einspruch,
	EKoFreischaltung,
	ELStAMSuche,
	ElsterDivDaten,
	ElsterErklaerungDaten,
	ElsterFTDaten,
	ElsterKMVDaten,
	ElsterLohnDaten,
	ElsterLohn2ANDaten,
	ElsterLohn2Daten,

	ElsterLohnInternVersand,
	ElsterLohnInternAuftrag,

	ElsterVaStDaten,
	ElsterZansDaten,
	ELOProtokoll,
	EMAIL,
	EMAK,
	EMAKFRM,
	USTVEUFRM,
	EMAKF,
	EMCS,
	EMSL,
	ErbStBStat,
	ErbStBStatRM,
	ErgMeldedatenIdNr,
	ErgMeldedatenPerson,
	ESB,
	ESSGS,
	ESSRM,
	ESt,
	EStbeschraenkt,
	EStDueEOP,
	ESTBR,
	ESTBS,
	EStBStat,
	EStBStatRM,
	ESTGS,
	ESTGX,
	EStGStat,
	EStGStatRM,
	ESTRM,
	ESTRX,
	ESt4BMitteilung,
	EUER,
	EUERStatRM,
	EUn,
	EURS,
	EUZinsmitteilung,
	EUZIO,
	EUZIR,
	F15K,
	F15L,
	Fallliste,
	FAMKA,
	FAMKARM,
	FATCA,
	FATCARM,
	FDSuche,
	FehlerMeldung,
        FehlermeldungAnGericht,

	FEIGS,
	FEIN,
	FEINB,
	FEIRM,
	FISCH,
	FreischaltcodeEMail,
	FreistellungKapitalertraegeBV,
	FSADE,
	FSADV,
	FSAK,
	FSLOG,
	GDA,
	GELF,
	GEWAB,
	GEWAN,
	GEWBA,
	GEWBS,
	GEWBR,
	GEWGI,
	GEWGS,
	GEWHN,
	GEWMB,
	GEWRM,
	GewSt,
	GewStBStat,
	GewStBStatRM,
	GewStGStat,
	GewStGStatRM,
	GewStZ,
	GEWTP,
	GEWUM,
	GEWUL,
	GEWXX,

	GINSTERLieferung,
	GINSTERLieferungAbel,
	GINSTERLieferungDuebel,
	ZObELBestaetigungAbel,
	ZObELBestaetigungDuebel,

	GMB,
	GMBAE,
	GMBAS,
	GMBV,
	GRINF,
	GRIPR,
	GRIRM,
	GRSTE,
	GSB,
	GWPH1,

	HHRE,

	HWKD,
	HWKR,

	IAA,
	IDAKT,
	IDARM,
	IdentabgleichArt1,
	IdentabgleichArt2,
	IdentabgleichArt3,
	IdentabgleichArt1RM,
	IdentabgleichArt2RM,
	IdentabgleichArt3RM,
	IdNrRechercheKMVTyp1,
	IdNrRechercheKMVTyp1RM,
	IdentAbgleichKMVTyp2,
	IdentAbgleichKMVTyp2RM,
	IdentAbgleichKMVTyp3,
	IdentAbgleichKMVTyp3RM,
	IdentAbgleichKMVTyp4,
	IdentAbgleichKMVTyp4RM,
	IdNrRechercheELohnTyp1,
	IdNrRechercheELohnTyp1RM,
	IdentAbgleichELohnTyp2,
	IdentAbgleichELohnTyp2RM,
	IdentAbgleichELohnTyp3,
	IdentAbgleichELohnTyp3RM,
	IdentAbgleichELohnTyp4,
	IdentAbgleichELohnTyp4RM,
	IDNrInfo,
	IDNrSuche,
	IDSERV,
	IDSERVRM,
        VergabeAenderungIFAS,

	InformationsMeldung,
	KanzleiAnlage,
	KanzleiUpdate,
	KanzleiLoeschen,
	KapEStA,
	KapEStDivAuswertung,
	KapEStDivAufkommen,
	KapEStDivBuchungen,
	KapEStDivNachweis,
	KapEStDivZahlungsaustausch,
	KapEStInvStG,
	KapG,
	KAPID,
	KAPIF,
	KAPIP,
	KARCO,

	KATEW,
	KBL,
	KERH,

	KEVIZZAX,
	KEVIZZBG,
	KEVIZZF0,
	KEVIZZF1,
	KEVIZZGX,
	KEVIZZJX,
	KEVIZZK0,
	KEVIZZKX,
	KEVIZZMX,
	KEVIZZN1,
	KEVIZZN2,
	KEVIZZNX,
	KEVIZZRM,
	KEVIZZRX,
	KEVIZZSX,
	KEVIZZUX,
	KEVIZZWX,
	KEVIZZZX,

	KFEST,
	KIGE,
	KISTA,
	KISTARM,
	KISTM,
	KIWI,
	KIWIT,
	KKIS,
	KMAuftrag,
	KMErgebnis,
	KMFreistellungsauftrag,
	KMVProtokoll,
	KMVInternVersand,
	KOF,
	KOFH,
	KOFZ,
	KOFL,
	Kontoabfrage,
	Kontoinformation,

	Kontrollmitteilung,
	KPAD,
	KPAF,
	KPAP,
	KPBU,
	KPDAK,
	KPDAW,
	KPDNV,
	KPKAU,
	KPKAW,
	KPKAZ,
	KPKRM,
	KPZA,
	KPZAD,
	KPZE,
	KPZL,

	KrankenPflegeVersicherung,
	KSt,
	KSTBS,
	KSTBR,
	KStBStat,
	KStBStatRM,
	KSTGS,
	KStGStat,
	KStGStatRM,
	KSTRM,
	KStGem,
	KStBer1,
	KStBer1a,
	KStKassen1,
	KStPart1,
	KStWiFoe1,
	KStKSt1F278,
	KStZ,
	KV,
	KVABG,
	KVOS,
	LLIST,

	Lohnersatzleistung,
	Loeschliste,

	LStA,
	LStB,
	LStHVABListe,
	LStHVAntragAnnahme,
	LStHVAntragAblehnung,
	LStHVAdressaenderungListe,
	LStHVAdressAnnahme,
	LStHVAdressAblehnung,
	LStHVLoeschAccountListe,
	LStHVOrgRuhen,
	LStHVOrgRuhenAufheben,
	LStHVQualifizierungEntzug,
	LStHVOrgLoeschen,
	LStHVQualiAntragVV,
	LStHVVVListe,
	LStHVAnlageBSt,
	LStHVAdressAntrag,
	LStHVQualiAntragBStL,
	LStHVListeBSt,
	LStHVQualiEntzugEigene,
	LStHVUrkundeDownload,

	M1SS,
	M1SSRM,
	MAG,
	MAGA,
	MAGD,
	MAGZ,
	MATIM,
	MATMI,
	MAVIdent,
	MAVIdentRM,
	MAVIM,
	MAVMI,
	MELK,

	MeldungFehlerFachlich,
	MfaStMLF,
	MFSB,
	MitteilungAbrufCode,
	MitteilungKdbZero,
	Negativliste,
	NLIST,
	NVBFreistellungsauftrag,
	PersG,
	PersGBStat,
	PersGBStatRM,
	PdfBrief,
	PortalPostfachnachrichten,
	POSLJ,
	POSLM,
	ProtAuslaendischeLebensversicherung,
	ProtErgMeldedatenIdNr,
	ProtErgMeldedatenPerson,
	ProtESt4BMitteilung,
	ProtEUZinsmitteilung,
	ProtKrankenPflegeVersicherung,
	ProtokollAnforderung,
	ProtKMFreistellungsauftrag,
	ProtRBM,
	ProtNVBFreistellungsauftrag,
	ProtRiesterVersicherung,
	ProtRuerupVersicherung,
	ProtZuschVorsorgeaufwand,
	PUBKY,
	RBM,
	RBMAuftrag,
	RBMErgebnis,
	RDAL,

	Registrierung,
	RegistrierungReVerSt,
	RegistrierungReVerStEMail,
	RegInfo,
	RegInfoAusschluss,
	RetInfo,
	RegRequestedInfo,
	RetRequestedInfo,
	RegAkzeptanz,
	RegAkzEinwendung,
	RegAblehnung,
	RegAnfrage,

	RFSB,
	RiesterVersicherung,
	RIAIM,
	RIAMI,
	RITIM,
	RITMI,
	RME,
	RuerupVersicherung,
	SADV,
	SADVF,
	SEPA,
	SondEStStat,
	SondEStStatRM,
	SperrvermerkKirchensteuer,
	ProtSperrvermerkKirchensteuer,
	SpezRechtAntrag,
	SpezRechtFreischaltung,
	SpezRechtGenehmigung,
	SpezRechtListe,
	SpezRechtStorno,
	SpezRechtTeilnahme,
	SpezRechtVollmachtAnlage,
	SpezRechtVollmachtStorno,
	STBKE,
	StBKontingentierung,
	StBQuote,
	StAb50a,
	StAbS50a,
	STE,
	STK,
	SteuernummernInfo,
	Steuernummernpruefung,
	SteuernummernSuche,
	SV,
	TEST,
	TEST7,
	TOT,
	UnentgeltlicheDepotuebertragung,
	UpdateDatei,
	USB,
	USt,
	UStBStat,
	UStBStatRM,
	USTGS,
	USTRM,
	UStVA,
	UStVABStat,
	UStVABStatRM,
	UStVEU,
	UStVEUF,
	UStVEURM,
	USTFINA,
	USTFINARM,
	UVVGS,
	UVVRM,
	VCSYN,
	VaStBeleg,
	VaStGinsterListe,
	VaStInfo,
	VaStNachforderung,
	VaStTeilnehmer,
	VaStQuittung,

	VerfuegungsmitteilungASPZ,
	VerfuegungsmitteilungWOP,
	VermoegenswirksameLeistung,
	VERS,
	VFSPR,
	VOBU,
	VOEA,
	VOERS,
	VollmachtAnlage,
	VollmachtLoeschen,
	VorRegBZSt,
	VV,
	VVAEB,
	VVAEF,
	VVAM,
	VWDVG,
	WarnMeldung,
	WIDA,
	WIDR,
	WeDaReAuftrag,
	WeDaReErgebnis,
	Wiederanforderung,
	WiderrufAbfrageRecht,
	WPMB,
	WPMBR,
	WPML,
	WPMLR,
	ZD,
	ZMAlt,
	ZMDO,
	ZMEWJ,
	Suchanfrage,
	ZerlAenderungsDaten,
	ZObELBestaetigung,
	Zuwendungsbestaetigung,
	ZV21a3,

	USEGA,
	VIFAA,
	IDNRA,
	ZOBELA,
	USEGR,
	VIFAR,
	IDNRR,
	ZOBELR,

	WKM,
	PayInfo,
	PayReminder,
	Erstattung,
	ErklaerungAnfrage,
	Mahnung,
	ZMDORM,
	VERSRM,
	VVAEBRM,
	StAb50aRM,
	FSAKRM,
	EMAKRM,
	MELKRM,

	BRMVDBRueckmeldungAnlief,
	VDBBRMVollmachtAnlageLief,
	VDBBRMVollmachtUpdateLief,
	VDBBRMRueckmeldungLief,
	VollmachtStornoLief,

	StnrInfo,
	StnrSuch,
	StatusVdbL,
	Pruef,

	StatusVdbZ,

        KDBVollmacht,
	VDBVollmacht,
	VDBVollmachtRM,
	KDBVollmachtRM,
	VDBKDBRueckmeldungLief,
	BRMVollmachtStorno,
	VollmachtStornoAnlief,

	ZuschVorsorgeaufwand,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum EmpfaengerCTypeID {
        
        L,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum EmpfaengerIDSType {
        
        L,
        
        F,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum KompressionSType {
        
        GZIP,
        
        NO_BASE64,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("Testmerker", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum TestmerkerSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("010000001")]
        Item010000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("080000001")]
        Item080000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("120000001")]
        Item120000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("120000002")]
        Item120000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("120000003")]
        Item120000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("160000001")]
        Item160000001,

        [System.Xml.Serialization.XmlEnumAttribute("160000002")]
        Item160000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("220000000")]
        Item220000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("220002000")]
        Item220002000,
        
        [System.Xml.Serialization.XmlEnumAttribute("230000001")]
        Item230000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("230000002")]
        Item230000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("240000000")]
        Item240000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000001")]
        Item300000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000002")]
        Item300000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000003")]
        Item300000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("370000001")]
        Item370000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000010")]
        Item400000010,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000020")]
        Item400000020,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000030")]
        Item400000030,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000040")]
        Item400000040,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000050")]
        Item400000050,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000060")]
        Item400000060,
        
        [System.Xml.Serialization.XmlEnumAttribute("480000001")]
        Item480000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000003")]
        Item500000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000004")]
        Item500000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000005")]
        Item500000005,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000006")]
        Item500000006,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000007")]
        Item500000007,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000013")]
        Item500000013,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000014")]
        Item500000014,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000015")]
        Item500000015,
        
        [System.Xml.Serialization.XmlEnumAttribute("510000001")]
        Item510000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000001")]
        Item700000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000002")]
        Item700000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000004")]
        Item700000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("900000001")]
        Item900000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("900000002")]
        Item900000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("900000003")]
        Item900000003,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("Verfahren", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum VerfahrenSType {
        
        DummyWorker,
        
        ElsterAnmeldung,
        
        ElsterAuswertung,
        
        ElsterBackupSystem,
        
        ElsterBereitstellung,

        ElsterBilanz,

        ElsterBRM,

        ElsterBRMOrg,
        
        ElsterBrief,
        
        ElsterDatenuebernahmeEOP,
        
        ElsterDVEtoLKS,
        
        ElsterDAME,
        
        ElsterDatenabholung,
        
        ElsterDatenbereitstellung,
        
        ElsterDatenversand,

        ElsterEARL,

        ElsterEGVP,
        
        ElsterElfe,
        
        ElsterELStAM,
        
        ElsterEMail,
        
        ElsterErklaerung,

        ElsterExtern,

        ElsterFSE,

        ElsterFT,

        ElsterFTintern,

        ElsterGeCoSYN,

        ElsterIDRecherche,

        ElsterKapESt,
        
        ElsterKMV,
        
        ElsterKMVIdNr,
        
        ElsterKMVProtokoll,
        
        ElsterKMVIntern,
        
        ElsterKontoabfrage,
        
        ElsterKontoablage,
        
        ElsterKStoKS,
        
        ElsterLohn,
        
        ElsterLohn2,
        
        ElsterLohnIntern,
        
        ElsterLohnProtokoll,
        
        ElsterLKStoDVE,
        
        ElsterLKStoZF,
        
        ElsterLStZerlegung,
        
        ElsterLStZerlegungProtokoll,
        
        ElsterMAG,
        
        ElsterMOSS,
        
        ElsterNachricht,
        
        ElsterPdf,

        ElsterPortal,

        ElsterPortalAdapter,
        
        ElsterSignatur,
        
        ElsterSignaturNachricht,
        
        ElsterSmart,
        
        ElsterSuch,
        
        ElsterSuchExtern,

        ElsterVaSt,

        ElsterVerarbeitungsMeldung,

        ElsterVollmachtDB,

        ElsterGinsterVDB,

        ElsterZANS,

        ElsterZebra,

        ElsterZFtoLKS,

        ElsterZfaZivit,

        ElsterZObEL,

        ElsterGINSTER,

        OpenZoll,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum VerschluesselungSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5")]
        PKCS7v15,
        
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5enveloped")]
        PKCS7v15enveloped,
        
        NO_BASE64,
        
        CMSEncryptedData,
        
        CMSEnvelopedData,
        
        [System.Xml.Serialization.XmlEnumAttribute("EnvelopedData;RSA-OAEP;AES-128;GZip;B64")]
        EnvelopedDataRSAOAEPAES128GZipB64,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("Vorgang", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum VorgangSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth")]
        sendAuth,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig")]
        sendNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Part")]
        sendAuthPart,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Part")]
        sendNoSigPart,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Continue")]
        sendAuthContinue,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum headerVersionSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum usta_AnmeldungssteuernCTypeVersion {
        
        [System.Xml.Serialization.XmlEnumAttribute("200801")]
        Item200801,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum usta_JahrSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("2008")]
        Item2008,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum usta_Kz10SType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
}
