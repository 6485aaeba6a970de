namespace Lannetra.Components.Elster.Schema.V11.Usta2016 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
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
        NI,
        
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
        CS,
        
        /// <remarks/>
        CD,
        
        /// <remarks/>
        CM,
        
        /// <remarks/>
        CN,
        
        /// <remarks/>
        DS,
        
        /// <remarks/>
        OP,
        
        /// <remarks/>
        TK,
        
        /// <remarks/>
        ZF,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("DatenArt", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum DatenArtSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("34a")]
        Item34a,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("50a")]
        Item50a,
        
        /// <remarks/>
        AAZD,
        
        /// <remarks/>
        AbholungErinnerungEMail,
        
        /// <remarks/>
        Abholverlangen,
        
        /// <remarks/>
        AktivierungsbriefReVerSt,
        
        /// <remarks/>
        AktivierungsbriefBZSt,
        
        /// <remarks/>
        Fristverlaengerung,
        
        /// <remarks/>
        AnpassungVorauszahlung,
        
        /// <remarks/>
        AnstossTestnachricht,
        
        /// <remarks/>
        NeueAdresse,
        
        /// <remarks/>
        NeueBankverbindung,
        
        /// <remarks/>
        NachreichenBelege,
        
        /// <remarks/>
        SachlicheBilligkeitsgruende,
        
        /// <remarks/>
        PersoenlicheBilligkeitsgruende,
        
        /// <remarks/>
        AusschlussAntwort,
        
        /// <remarks/>
        WiederbelegungAntwort,
        
        /// <remarks/>
        Erlass,
        
        /// <remarks/>
        Vollstreckungsaufschub,
        
        /// <remarks/>
        SonstigeNachrichten,
        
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
        AktenAbgabeInfo,
        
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
        AVIATA,
        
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
        BescheidnachrichtAnEOP,
        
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
        BRMRueckmeldungDaten,
        
        /// <remarks/>
        BRMRueckmeldungBestDB,
        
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
        CRS,
        
        /// <remarks/>
        CRSRM,
        
        /// <remarks/>
        DAAL,
        
        /// <remarks/>
        DaBu216,
        
        /// <remarks/>
        DEICH,
        
        /// <remarks/>
        Dialog,
        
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
        ECOM,
        
        /// <remarks/>
        ECOMRM,
        
        /// <remarks/>
        EGVPNachricht,
        
        /// <remarks/>
        Empfangsbekenntnis,
        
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
        ElsterLohnDaten,
        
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
        ELOProtokoll,
        
        /// <remarks/>
        EMAIL,
        
        /// <remarks/>
        EMAK,
        
        /// <remarks/>
        EMAKFRM,
        
        /// <remarks/>
        USTVEUFRM,
        
        /// <remarks/>
        EMAKF,
        
        /// <remarks/>
        EMCS,
        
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
        EStDueEOP,
        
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
        EUERStatRM,
        
        /// <remarks/>
        EUn,
        
        /// <remarks/>
        EURS,
        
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
        FAMKA,
        
        /// <remarks/>
        FAMKARM,
        
        /// <remarks/>
        FATCA,
        
        /// <remarks/>
        FATCARM,
        
        /// <remarks/>
        FDSuche,
        
        /// <remarks/>
        FehlerMeldung,
        
        /// <remarks/>
        FehlermeldungAnGericht,
        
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
        GEWUL,
        
        /// <remarks/>
        GEWXX,
        
        /// <remarks/>
        GINSTERLieferung,
        
        /// <remarks/>
        GINSTERLieferungAbel,
        
        /// <remarks/>
        GINSTERLieferungDuebel,
        
        /// <remarks/>
        ZObELBestaetigungAbel,
        
        /// <remarks/>
        ZObELBestaetigungDuebel,
        
        /// <remarks/>
        GMB,
        
        /// <remarks/>
        GMBAE,
        
        /// <remarks/>
        GMBAS,
        
        /// <remarks/>
        GMBV,
        
        /// <remarks/>
        GRINF,
        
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
        IAA,
        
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
        IdNrRechercheKMVTyp1,
        
        /// <remarks/>
        IdNrRechercheKMVTyp1RM,
        
        /// <remarks/>
        IdentAbgleichKMVTyp2,
        
        /// <remarks/>
        IdentAbgleichKMVTyp2RM,
        
        /// <remarks/>
        IdentAbgleichKMVTyp3,
        
        /// <remarks/>
        IdentAbgleichKMVTyp3RM,
        
        /// <remarks/>
        IdentAbgleichKMVTyp4,
        
        /// <remarks/>
        IdentAbgleichKMVTyp4RM,
        
        /// <remarks/>
        IdNrRechercheELohnTyp1,
        
        /// <remarks/>
        IdNrRechercheELohnTyp1RM,
        
        /// <remarks/>
        IdentAbgleichELohnTyp2,
        
        /// <remarks/>
        IdentAbgleichELohnTyp2RM,
        
        /// <remarks/>
        IdentAbgleichELohnTyp3,
        
        /// <remarks/>
        IdentAbgleichELohnTyp3RM,
        
        /// <remarks/>
        IdentAbgleichELohnTyp4,
        
        /// <remarks/>
        IdentAbgleichELohnTyp4RM,
        
        /// <remarks/>
        IDNrInfo,
        
        /// <remarks/>
        IDNrSuche,
        
        /// <remarks/>
        IDSERV,
        
        /// <remarks/>
        IDSERVRM,
        
        /// <remarks/>
        VergabeAenderungIFAS,
        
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
        KOFH,
        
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
        LStHVABListe,
        
        /// <remarks/>
        LStHVAntragAnnahme,
        
        /// <remarks/>
        LStHVAntragAblehnung,
        
        /// <remarks/>
        LStHVAdressaenderungListe,
        
        /// <remarks/>
        LStHVAdressAnnahme,
        
        /// <remarks/>
        LStHVAdressAblehnung,
        
        /// <remarks/>
        LStHVLoeschAccountListe,
        
        /// <remarks/>
        LStHVOrgRuhen,
        
        /// <remarks/>
        LStHVOrgRuhenAufheben,
        
        /// <remarks/>
        LStHVQualifizierungEntzug,
        
        /// <remarks/>
        LStHVOrgLoeschen,
        
        /// <remarks/>
        LStHVQualiAntragVV,
        
        /// <remarks/>
        LStHVVVListe,
        
        /// <remarks/>
        LStHVAnlageBSt,
        
        /// <remarks/>
        LStHVAdressAntrag,
        
        /// <remarks/>
        LStHVQualiAntragBStL,
        
        /// <remarks/>
        LStHVListeBSt,
        
        /// <remarks/>
        LStHVQualiEntzugEigene,
        
        /// <remarks/>
        LStHVUrkundeDownload,
        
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
        MeldungFehlerFachlich,
        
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
        NVBFreistellungsauftrag,
        
        /// <remarks/>
        PersG,
        
        /// <remarks/>
        PersGBStat,
        
        /// <remarks/>
        PersGBStatRM,
        
        /// <remarks/>
        PdfBrief,
        
        /// <remarks/>
        PortalPostfachnachrichten,
        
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
        ProtNVBFreistellungsauftrag,
        
        /// <remarks/>
        ProtRiesterVersicherung,
        
        /// <remarks/>
        ProtRuerupVersicherung,
        
        /// <remarks/>
        ProtZuschVorsorgeaufwand,
        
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
        RegInfo,
        
        /// <remarks/>
        RegInfoAusschluss,
        
        /// <remarks/>
        RetInfo,
        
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
        RegAnfrage,
        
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
        SperrvermerkKirchensteuer,
        
        /// <remarks/>
        ProtSperrvermerkKirchensteuer,
        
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
        StAbS50a,
        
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
        USTFINA,
        
        /// <remarks/>
        USTFINARM,
        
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
        VaStNachforderung,
        
        /// <remarks/>
        VaStTeilnehmer,
        
        /// <remarks/>
        VaStQuittung,
        
        /// <remarks/>
        VerfuegungsmitteilungASPZ,
        
        /// <remarks/>
        VerfuegungsmitteilungWOP,
        
        /// <remarks/>
        VermoegenswirksameLeistung,
        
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
        VVAM,
        
        /// <remarks/>
        VWDVG,
        
        /// <remarks/>
        WarnMeldung,
        
        /// <remarks/>
        WIDA,
        
        /// <remarks/>
        WIDR,
        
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
        PayInfo,
        
        /// <remarks/>
        PayReminder,
        
        /// <remarks/>
        Erstattung,
        
        /// <remarks/>
        ErklaerungAnfrage,
        
        /// <remarks/>
        Mahnung,
        
        /// <remarks/>
        ZMDORM,
        
        /// <remarks/>
        VERSRM,
        
        /// <remarks/>
        VVAEBRM,
        
        /// <remarks/>
        StAb50aRM,
        
        /// <remarks/>
        FSAKRM,
        
        /// <remarks/>
        EMAKRM,
        
        /// <remarks/>
        MELKRM,
        
        /// <remarks/>
        BRMVDBRueckmeldungAnlief,
        
        /// <remarks/>
        VDBBRMVollmachtAnlageLief,
        
        /// <remarks/>
        VDBBRMVollmachtUpdateLief,
        
        /// <remarks/>
        VDBBRMRueckmeldungLief,
        
        /// <remarks/>
        VollmachtStornoLief,
        
        /// <remarks/>
        StnrInfo,
        
        /// <remarks/>
        StnrSuch,
        
        /// <remarks/>
        StatusVdbL,
        
        /// <remarks/>
        Pruef,
        
        /// <remarks/>
        StatusVdbZ,
        
        /// <remarks/>
        KDBVollmacht,
        
        /// <remarks/>
        VDBVollmacht,
        
        /// <remarks/>
        VDBVollmachtRM,
        
        /// <remarks/>
        KDBVollmachtRM,
        
        /// <remarks/>
        VDBKDBRueckmeldungLief,
        
        /// <remarks/>
        BRMVollmachtStorno,
        
        /// <remarks/>
        VollmachtStornoAnlief,
        
        /// <remarks/>
        ZuschVorsorgeaufwand,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum EmpfaengerCTypeID {
        
        /// <remarks/>
        L,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum EmpfaengerIDSType {
        
        /// <remarks/>
        L,
        
        /// <remarks/>
        F,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum KompressionSType {
        
        /// <remarks/>
        GZIP,
        
        /// <remarks/>
        NO_BASE64,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("Testmerker", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum TestmerkerSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("010000001")]
        Item010000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("080000001")]
        Item080000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("120000001")]
        Item120000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("120000002")]
        Item120000002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("120000003")]
        Item120000003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("160000001")]
        Item160000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("160000002")]
        Item160000002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("220000000")]
        Item220000000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("220002000")]
        Item220002000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("230000001")]
        Item230000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("230000002")]
        Item230000002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("240000000")]
        Item240000000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("300000001")]
        Item300000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("300000002")]
        Item300000002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("300000003")]
        Item300000003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("370000001")]
        Item370000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400000010")]
        Item400000010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400000020")]
        Item400000020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400000030")]
        Item400000030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400000040")]
        Item400000040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400000050")]
        Item400000050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400000060")]
        Item400000060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("480000001")]
        Item480000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000003")]
        Item500000003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000004")]
        Item500000004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000005")]
        Item500000005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000006")]
        Item500000006,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000007")]
        Item500000007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000013")]
        Item500000013,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000014")]
        Item500000014,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500000015")]
        Item500000015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("510000001")]
        Item510000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("700000001")]
        Item700000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("700000002")]
        Item700000002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("700000004")]
        Item700000004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("900000001")]
        Item900000001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("900000002")]
        Item900000002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("900000003")]
        Item900000003,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("Verfahren", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum VerfahrenSType {
        
        /// <remarks/>
        DummyWorker,
        
        /// <remarks/>
        ElsterAnmeldung,
        
        /// <remarks/>
        ElsterAuswertung,
        
        /// <remarks/>
        ElsterBackupSystem,
        
        /// <remarks/>
        ElsterBereitstellung,
        
        /// <remarks/>
        ElsterBilanz,
        
        /// <remarks/>
        ElsterBRM,
        
        /// <remarks/>
        ElsterBRMOrg,
        
        /// <remarks/>
        ElsterBrief,
        
        /// <remarks/>
        ElsterDatenuebernahmeEOP,
        
        /// <remarks/>
        ElsterDVEtoLKS,
        
        /// <remarks/>
        ElsterDAME,
        
        /// <remarks/>
        ElsterDatenabholung,
        
        /// <remarks/>
        ElsterDatenbereitstellung,
        
        /// <remarks/>
        ElsterDatenversand,
        
        /// <remarks/>
        ElsterEARL,
        
        /// <remarks/>
        ElsterEGVP,
        
        /// <remarks/>
        ElsterElfe,
        
        /// <remarks/>
        ElsterELStAM,
        
        /// <remarks/>
        ElsterEMail,
        
        /// <remarks/>
        ElsterErklaerung,
        
        /// <remarks/>
        ElsterExtern,
        
        /// <remarks/>
        ElsterFSE,
        
        /// <remarks/>
        ElsterFT,
        
        /// <remarks/>
        ElsterFTintern,
        
        /// <remarks/>
        ElsterGeCoSYN,
        
        /// <remarks/>
        ElsterIDRecherche,
        
        /// <remarks/>
        ElsterKapESt,
        
        /// <remarks/>
        ElsterKMV,
        
        /// <remarks/>
        ElsterKMVIdNr,
        
        /// <remarks/>
        ElsterKMVProtokoll,
        
        /// <remarks/>
        ElsterKMVIntern,
        
        /// <remarks/>
        ElsterKontoabfrage,
        
        /// <remarks/>
        ElsterKontoablage,
        
        /// <remarks/>
        ElsterKStoKS,
        
        /// <remarks/>
        ElsterLohn,
        
        /// <remarks/>
        ElsterLohn2,
        
        /// <remarks/>
        ElsterLohnIntern,
        
        /// <remarks/>
        ElsterLohnProtokoll,
        
        /// <remarks/>
        ElsterLKStoDVE,
        
        /// <remarks/>
        ElsterLKStoZF,
        
        /// <remarks/>
        ElsterLStZerlegung,
        
        /// <remarks/>
        ElsterLStZerlegungProtokoll,
        
        /// <remarks/>
        ElsterMAG,
        
        /// <remarks/>
        ElsterMOSS,
        
        /// <remarks/>
        ElsterNachricht,
        
        /// <remarks/>
        ElsterPdf,
        
        /// <remarks/>
        ElsterPortal,
        
        /// <remarks/>
        ElsterPortalAdapter,
        
        /// <remarks/>
        ElsterSignatur,
        
        /// <remarks/>
        ElsterSignaturNachricht,
        
        /// <remarks/>
        ElsterSmart,
        
        /// <remarks/>
        ElsterSuch,
        
        /// <remarks/>
        ElsterSuchExtern,
        
        /// <remarks/>
        ElsterVaSt,
        
        /// <remarks/>
        ElsterVerarbeitungsMeldung,
        
        /// <remarks/>
        ElsterVollmachtDB,
        
        /// <remarks/>
        ElsterGinsterVDB,
        
        /// <remarks/>
        ElsterZANS,
        
        /// <remarks/>
        ElsterZebra,
        
        /// <remarks/>
        ElsterZFtoLKS,
        
        /// <remarks/>
        ElsterZfaZivit,
        
        /// <remarks/>
        ElsterZObEL,
        
        /// <remarks/>
        ElsterGINSTER,
        
        /// <remarks/>
        OpenZoll,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum VerschluesselungSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5")]
        PKCS7v15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5enveloped")]
        PKCS7v15enveloped,
        
        /// <remarks/>
        NO_BASE64,
        
        /// <remarks/>
        CMSEncryptedData,
        
        /// <remarks/>
        CMSEnvelopedData,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EnvelopedData;RSA-OAEP;AES-128;GZip;B64")]
        EnvelopedDataRSAOAEPAES128GZipB64,
    }
}
