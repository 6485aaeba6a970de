using System;
using System.Xml.Serialization;
namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
public enum DatenArtSType {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("34a")]
    Item34a,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("50a")]
    Item50a,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AAZD")]
    AAZD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AbrufcodeAntrag")]
    AbrufcodeAntrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AbrufcodeEMail")]
    AbrufcodeEMail,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AbrufcodeStorno")]
    AbrufcodeStorno,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AenderungslisteDUe")]
    AenderungslisteDUe,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AenderungslisteElstam")]
    AenderungslisteElstam,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AenderungslisteHinweis")]
    AenderungslisteHinweis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AenderungslisteStatus")]
    AenderungslisteStatus,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AIFA")]
    AIFA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ALIST")]
    ALIST,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ALB")]
    ALB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Allgemein")]
    Allgemein,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ANAuskunft")]
    ANAuskunft,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ANAuskunftElstam")]
    ANAuskunftElstam,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ANAuskunftRequest")]
    ANAuskunftRequest,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AntraegeRechteLoeschen")]
    AntraegeRechteLoeschen,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AntraegeUndRechte")]
    AntraegeUndRechte,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AntragsbriefFreischaltCode")]
    AntragsbriefFreischaltCode,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ASPZ")]
    ASPZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ASPZF")]
    ASPZF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ASPZR")]
    ASPZR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Auftrag")]
    Auftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AuslaendischeLebensversicherung")]
    AuslaendischeLebensversicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AVFG")]
    AVFG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AVZF")]
    AVZF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AVZFR")]
    AVZFR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AWST")]
    AWST,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AWSTR")]
    AWSTR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BA")]
    BA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BBANK")]
    BBANK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BescheidBenachrichtigung")]
    BescheidBenachrichtigung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Bilanz")]
    Bilanz,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BLZ")]
    BLZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Brief")]
    Brief,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BRMAntraegeUndRechte")]
    BRMAntraegeUndRechte,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BRMFreischaltung")]
    BRMFreischaltung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BRMNachricht")]
    BRMNachricht,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BUCH")]
    BUCH,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BUKON")]
    BUKON,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BUKOR")]
    BUKOR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BUKRD")]
    BUKRD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BUKWZ")]
    BUKWZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BZStDiverse")]
    BZStDiverse,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("BZStDiverseRM")]
    BZStDiverseRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DAAL")]
    DAAL,
    
    /// <remarks/>
    DaBu216,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DEICH")]
    DEICH,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DFP1")]
    DFP1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Dialog")]
    Dialog,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DSAP1")]
    DSAP1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DUeAbmelden")]
    DUeAbmelden,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DUeAnmelden")]
    DUeAnmelden,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("DUeUmmelden")]
    DUeUmmelden,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EARLDatenExportDAME")]
    EARLDatenExportDAME,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EARLDatenExportRMS")]
    EARLDatenExportRMS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EARLQuittung")]
    EARLQuittung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWAuftrag")]
    EAWAuftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWErgebnis")]
    EAWErgebnis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWRB")]
    EAWRB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWZAuftrag")]
    EAWZAuftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWZErgebnis")]
    EAWZErgebnis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWZwiAuftrag")]
    EAWZwiAuftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EAWZwiErgebnis")]
    EAWZwiErgebnis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Einspruch")]
    Einspruch,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EKoFreischaltung")]
    EKoFreischaltung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ELStAMSuche")]
    ELStAMSuche,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterDivDaten")]
    ElsterDivDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterErklaerungDaten")]
    ElsterErklaerungDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterFTDaten")]
    ElsterFTDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterKMVDaten")]
    ElsterKMVDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterLohn2ANDaten")]
    ElsterLohn2ANDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterLohn2Daten")]
    ElsterLohn2Daten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterVaStDaten")]
    ElsterVaStDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ElsterZansDaten")]
    ElsterZansDaten,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EMAIL")]
    EMAIL,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EMAK")]
    EMAK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EMAKF")]
    EMAKF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EMSL")]
    EMSL,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ErbStBStat")]
    ErbStBStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ErbStBStatRM")]
    ErbStBStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESB")]
    ESB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESSGS")]
    ESSGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESSRM")]
    ESSRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESt")]
    ESt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EStbeschraenkt")]
    EStbeschraenkt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESTBR")]
    ESTBR,
    
    /// <remarks/>
    ESTBS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EStBStat")]
    EStBStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EStBStatRM")]
    EStBStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESTGS")]
    ESTGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESTGX")]
    ESTGX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EStGStat")]
    EStGStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EStGStatRM")]
    EStGStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESTRM")]
    ESTRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESTRX")]
    ESTRX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ESt4BMitteilung")]
    ESt4BMitteilung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EUER")]
    EUER,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EUn")]
    EUn,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EUZinsmitteilung")]
    EUZinsmitteilung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EUZIO")]
    EUZIO,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("EUZIR")]
    EUZIR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("F15K")]
    F15K,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("F15L")]
    F15L,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Fallliste")]
    Fallliste,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FDSuche")]
    FDSuche,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FehlerMeldung")]
    FehlerMeldung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FEIGS")]
    FEIGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FEIN")]
    FEIN,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FEINB")]
    FEINB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FEIRM")]
    FEIRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FISCH")]
    FISCH,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FreischaltcodeEMail")]
    FreischaltcodeEMail,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FreistellungKapitalertraegeBV")]
    FreistellungKapitalertraegeBV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FSADE")]
    FSADE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FSADV")]
    FSADV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FSAK")]
    FSAK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("FSLOG")]
    FSLOG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GDA")]
    GDA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GELF")]
    GELF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWAB")]
    GEWAB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWAN")]
    GEWAN,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWBS")]
    GEWBS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWBR")]
    GEWBR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWGI")]
    GEWGI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWGS")]
    GEWGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWHN")]
    GEWHN,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWMB")]
    GEWMB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWRM")]
    GEWRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GewSt")]
    GewSt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GewStBStat")]
    GewStBStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GewStBStatRM")]
    GewStBStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GewStGStat")]
    GewStGStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GewStGStatRM")]
    GewStGStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GewStZ")]
    GewStZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWTP")]
    GEWTP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWUM")]
    GEWUM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEWXX")]
    GEWXX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GINSTERLieferung")]
    GINSTERLieferung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GMB")]
    GMB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GMBAE")]
    GMBAE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GMBAS")]
    GMBAS,
    
    /// <remarks/>
    GMBV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GRIPR")]
    GRIPR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GRIRM")]
    GRIRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GRSTE")]
    GRSTE,
    
    /// <remarks/>
    GSB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GWPH1")]
    GWPH1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("HHRE")]
    HHRE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("HWKD")]
    HWKD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("HWKR")]
    HWKR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("IDAKT")]
    IDAKT,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("IDARM")]
    IDARM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("IDNrInfo")]
    IDNrInfo,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("IDNrSuche")]
    IDNrSuche,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("IDSERV")]
    IDSERV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("IDSERVRM")]
    IDSERVRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("InformationsMeldung")]
    InformationsMeldung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KanzleiAnlage")]
    KanzleiAnlage,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KanzleiUpdate")]
    KanzleiUpdate,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KanzleiLoeschen")]
    KanzleiLoeschen,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStA")]
    KapEStA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStDivAuswertung")]
    KapEStDivAuswertung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStDivAufkommen")]
    KapEStDivAufkommen,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStDivBuchungen")]
    KapEStDivBuchungen,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStDivNachweis")]
    KapEStDivNachweis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStDivZahlungsaustausch")]
    KapEStDivZahlungsaustausch,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapEStInvStG")]
    KapEStInvStG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KapG")]
    KapG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KAPID")]
    KAPID,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KAPIF")]
    KAPIF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KAPIP")]
    KAPIP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KARCO")]
    KARCO,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KATEW")]
    KATEW,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KBL")]
    KBL,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KERH")]
    KERH,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZAX")]
    KEVIZZAX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZBG")]
    KEVIZZBG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZF0")]
    KEVIZZF0,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZF1")]
    KEVIZZF1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZGX")]
    KEVIZZGX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZJX")]
    KEVIZZJX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZK0")]
    KEVIZZK0,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZKX")]
    KEVIZZKX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZMX")]
    KEVIZZMX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZN1")]
    KEVIZZN1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZN2")]
    KEVIZZN2,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZNX")]
    KEVIZZNX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZRM")]
    KEVIZZRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZRX")]
    KEVIZZRX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZSX")]
    KEVIZZSX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZUX")]
    KEVIZZUX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZWX")]
    KEVIZZWX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KEVIZZZX")]
    KEVIZZZX,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFEST")]
    KFEST,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFZB")]
    KFZB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFZD")]
    KFZD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFZDB")]
    KFZDB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFZE")]
    KFZE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFZL")]
    KFZL,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KFZR")]
    KFZR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KIGE")]
    KIGE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KISTA")]
    KISTA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KISTARM")]
    KISTARM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KISTM")]
    KISTM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KIWI")]
    KIWI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KIWIT")]
    KIWIT,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KKIS")]
    KKIS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KMAuftrag")]
    KMAuftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KMErgebnis")]
    KMErgebnis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KMFreistellungsauftrag")]
    KMFreistellungsauftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KMVProtokoll")]
    KMVProtokoll,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KMVInternVersand")]
    KMVInternVersand,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KOF")]
    KOF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KOFZ")]
    KOFZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KOFL")]
    KOFL,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Kontoabfrage")]
    Kontoabfrage,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Kontrollmitteilung")]
    Kontrollmitteilung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPAD")]
    KPAD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPAF")]
    KPAF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPAP")]
    KPAP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPBU")]
    KPBU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPDAK")]
    KPDAK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPDAW")]
    KPDAW,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPDNV")]
    KPDNV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPKAU")]
    KPKAU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPKRM")]
    KPKRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPZA")]
    KPZA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPZAD")]
    KPZAD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KPZE")]
    KPZE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KrankenPflegeVersicherung")]
    KrankenPflegeVersicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KSt")]
    KSt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KSTBS")]
    KSTBS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KSTBR")]
    KSTBR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStBStat")]
    KStBStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStBStatRM")]
    KStBStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KSTGS")]
    KSTGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStGStat")]
    KStGStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStGStatRM")]
    KStGStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStR")]
    KStR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KSTRM")]
    KSTRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStGem")]
    KStGem,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStBer1")]
    KStBer1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStBer1a")]
    KStBer1a,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStKassen1")]
    KStKassen1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStPart1")]
    KStPart1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStWiFoe1")]
    KStWiFoe1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KStKSt1F278")]
    KStKSt1F278,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KV")]
    KV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KVABG")]
    KVABG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("KVOS")]
    KVOS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("LLIST")]
    LLIST,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Lohnersatzleistung")]
    Lohnersatzleistung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("LStA")]
    LStA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("LStB")]
    LStB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MAG")]
    MAG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MAGA")]
    MAGA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MAGD")]
    MAGD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MAGZ")]
    MAGZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MATIM")]
    MATIM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MATMI")]
    MATMI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MAVIM")]
    MAVIM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MAVMI")]
    MAVMI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MELK")]
    MELK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MfaStMLF")]
    MfaStMLF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MFSB")]
    MFSB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MitteilungAbrufCode")]
    MitteilungAbrufCode,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MitteilungKdbZero")]
    MitteilungKdbZero,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("NLIST")]
    NLIST,
    
    /// <remarks/>
    NVB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PersG")]
    PersG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PersGBStat")]
    PersGBStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PersGBStatRM")]
    PersGBStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PdfBrief")]
    PdfBrief,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("POSLJ")]
    POSLJ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("POSLM")]
    POSLM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtAuslaendischeLebensversicherung")]
    ProtAuslaendischeLebensversicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtESt4BMitteilung")]
    ProtESt4BMitteilung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtEUZinsmitteilung")]
    ProtEUZinsmitteilung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtKrankenPflegeVersicherung")]
    ProtKrankenPflegeVersicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtokollAnforderung")]
    ProtokollAnforderung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtKMFreistellungsauftrag")]
    ProtKMFreistellungsauftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtRiesterVersicherung")]
    ProtRiesterVersicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ProtRuerupVersicherung")]
    ProtRuerupVersicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PUBKY")]
    PUBKY,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RBM")]
    RBM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RBMAuftrag")]
    RBMAuftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RBMErgebnis")]
    RBMErgebnis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RDAL")]
    RDAL,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Registrierung")]
    Registrierung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RegistrierungReVerSt")]
    RegistrierungReVerSt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RegistrierungReVerStEMail")]
    RegistrierungReVerStEMail,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RFSB")]
    RFSB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RiesterVersicherung")]
    RiesterVersicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RIAIM")]
    RIAIM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RIAMI")]
    RIAMI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RITIM")]
    RITIM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RITMI")]
    RITMI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RME")]
    RME,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("RuerupVersicherung")]
    RuerupVersicherung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SADV")]
    SADV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SADVF")]
    SADVF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SEPA")]
    SEPA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SondEStStat")]
    SondEStStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SondEStStatRM")]
    SondEStStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtAntrag")]
    SpezRechtAntrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtGenehmigung")]
    SpezRechtGenehmigung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtListe")]
    SpezRechtListe,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtStorno")]
    SpezRechtStorno,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtFreischaltung")]
    SpezRechtFreischaltung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtVollmachtAnlage")]
    SpezRechtVollmachtAnlage,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SpezRechtVollmachtStorno")]
    SpezRechtVollmachtStorno,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("StAb50a")]
    StAb50a,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("STBKE")]
    STBKE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("StBKontingentierung")]
    StBKontingentierung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("StBQuote")]
    StBQuote,
    
    /// <remarks/>
    STE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SteuernummernInfo")]
    SteuernummernInfo,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Steuernummernpruefung")]
    Steuernummernpruefung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SteuernummernSuche")]
    SteuernummernSuche,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("SV")]
    SV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("TEST")]
    TEST,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("TEST7")]
    TEST7,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("TOT")]
    TOT,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UnentgeltlicheDepotuebertragung")]
    UnentgeltlicheDepotuebertragung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UpdateDatei")]
    UpdateDatei,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("USB")]
    USB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("USt")]
    USt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStBStat")]
    UStBStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStBStatRM")]
    UStBStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("USTGS")]
    USTGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("USTRM")]
    USTRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStVA")]
    UStVA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStVABStat")]
    UStVABStat,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStVABStatRM")]
    UStVABStatRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStVEU")]
    UStVEU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStVEUF")]
    UStVEUF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UStVEURM")]
    UStVEURM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVVGS")]
    UVVGS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVVRM")]
    UVVRM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VCSYN")]
    VCSYN,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VaStBeleg")]
    VaStBeleg,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VaStGinsterListe")]
    VaStGinsterListe,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VaStInfo")]
    VaStInfo,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VaStTeilnehmer")]
    VaStTeilnehmer,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VaStQuittung")]
    VaStQuittung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VerfuegungsmitteilungASPZ")]
    VerfuegungsmitteilungASPZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VerfuegungsmitteilungWOP")]
    VerfuegungsmitteilungWOP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VERS")]
    VERS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VFSPR")]
    VFSPR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VOBU")]
    VOBU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VOEA")]
    VOEA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VOERS")]
    VOERS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VollmachtAnlage")]
    VollmachtAnlage,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VollmachtLoeschen")]
    VollmachtLoeschen,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VorRegBZSt")]
    VorRegBZSt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VV")]
    VV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VVAEB")]
    VVAEB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VVAEF")]
    VVAEF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VVAEO")]
    VVAEO,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VVAM")]
    VVAM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("VWDVG")]
    VWDVG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WarnMeldung")]
    WarnMeldung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WeDaReAuftrag")]
    WeDaReAuftrag,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WeDaReErgebnis")]
    WeDaReErgebnis,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Wiederanforderung")]
    Wiederanforderung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WiderrufAbfrageRecht")]
    WiderrufAbfrageRecht,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WPMB")]
    WPMB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WPMBR")]
    WPMBR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WPML")]
    WPML,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("WPMLR")]
    WPMLR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ZD")]
    ZD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ZMAlt")]
    ZMAlt,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ZMDO")]
    ZMDO,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ZMEWJ")]
    ZMEWJ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Suchanfrage")]
    Suchanfrage,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("ZObELBestaetigung")]
    ZObELBestaetigung,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Zuwendungsbestaetigung")]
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
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
public enum EmpfaengerCTypeID {
    
    /// <remarks/>
    L,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
public enum EmpfaengerIDSType {
    
    /// <remarks/>
    L,
    
    /// <remarks/>
    F,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.doc.author.function.functionType.contactPerson")]
    genInfodocauthorfunctionfunctionTypecontactPerson,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.doc.author.function.functionType.head")]
    genInfodocauthorfunctionfunctionTypehead,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.doc.author.function.functionType.taxAdvisor")]
    genInfodocauthorfunctionfunctionTypetaxAdvisor,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType10 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.tax.statementTypeTax.EB")]
    genInforeportidstatementTypetaxstatementTypeTaxEB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.tax.statementTypeTax.GHB")]
    genInforeportidstatementTypetaxstatementTypeTaxGHB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.tax.statementTypeTax.SB")]
    genInforeportidstatementTypetaxstatementTypeTaxSB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.tax.statementTypeTax.head")]
    genInforeportidstatementTypetaxstatementTypeTaxhead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType11 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.AO")]
    genInforeportidaccountingStandardaccountingStandardAO,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
    genInforeportidaccountingStandardaccountingStandardHAOE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.HGB")]
    genInforeportidaccountingStandardaccountingStandardHGB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
    genInforeportidaccountingStandardaccountingStandardHGBM,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.HIAS")]
    genInforeportidaccountingStandardaccountingStandardHIAS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.HKC")]
    genInforeportidaccountingStandardaccountingStandardHKC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.HUS")]
    genInforeportidaccountingStandardaccountingStandardHUS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.IAS")]
    genInforeportidaccountingStandardaccountingStandardIAS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.LHR")]
    genInforeportidaccountingStandardaccountingStandardLHR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.LSR")]
    genInforeportidaccountingStandardaccountingStandardLSR,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.S")]
    genInforeportidaccountingStandardaccountingStandardS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.USG")]
    genInforeportidaccountingStandardaccountingStandardUSG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.accountingStandard.accountingStandard.head")]
    genInforeportidaccountingStandardaccountingStandardhead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType12 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.EBV")]
    genInforeportidspecialAccountingStandardEBV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.K")]
    genInforeportidspecialAccountingStandardK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.KHBV")]
    genInforeportidspecialAccountingStandardKHBV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.LUF")]
    genInforeportidspecialAccountingStandardLUF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.PBV")]
    genInforeportidspecialAccountingStandardPBV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.RKV")]
    genInforeportidspecialAccountingStandardRKV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.RVV")]
    genInforeportidspecialAccountingStandardRVV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.RZV")]
    genInforeportidspecialAccountingStandardRZV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.VUV")]
    genInforeportidspecialAccountingStandardVUV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.WUV")]
    genInforeportidspecialAccountingStandardWUV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.head")]
    genInforeportidspecialAccountingStandardhead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType13 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.LKV")]
    genInforeportidkindOfInsuranceLKV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.LUV")]
    genInforeportidkindOfInsuranceLUV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.PF")]
    genInforeportidkindOfInsurancePF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.PSK")]
    genInforeportidkindOfInsurancePSK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.RV")]
    genInforeportidkindOfInsuranceRV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.SUK")]
    genInforeportidkindOfInsuranceSUK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.SUV")]
    genInforeportidkindOfInsuranceSUV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.head")]
    genInforeportidkindOfInsurancehead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType14 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.GKV")]
    genInforeportidincomeStatementFormatincomeStatementFormatGKV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.S")]
    genInforeportidincomeStatementFormatincomeStatementFormatS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.UKV")]
    genInforeportidincomeStatementFormatincomeStatementFormatUKV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.head")]
    genInforeportidincomeStatementFormatincomeStatementFormathead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType15 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.EA")]
    genInforeportidconsolidationRangeconsolidationRangeEA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.GB")]
    genInforeportidconsolidationRangeconsolidationRangeGB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.KA")]
    genInforeportidconsolidationRangeconsolidationRangeKA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.KAI")]
    genInforeportidconsolidationRangeconsolidationRangeKAI,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.KAW")]
    genInforeportidconsolidationRangeconsolidationRangeKAW,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.S")]
    genInforeportidconsolidationRangeconsolidationRangeS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.TKA")]
    genInforeportidconsolidationRangeconsolidationRangeTKA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.U")]
    genInforeportidconsolidationRangeconsolidationRangeU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.head")]
    genInforeportidconsolidationRangeconsolidationRangehead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType16 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.KF")]
    genInforeportidconsideredInConsolidatedStatementconsolidationKF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.KO")]
    genInforeportidconsideredInConsolidatedStatementconsolidationKO,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.U")]
    genInforeportidconsideredInConsolidatedStatementconsolidationU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.UK")]
    genInforeportidconsideredInConsolidatedStatementconsolidationUK,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.head")]
    genInforeportidconsideredInConsolidatedStatementconsolidationhead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType17 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.BT")]
    genInforeportauditcertificateTextheadingBT,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.BV")]
    genInforeportauditcertificateTextheadingBV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.BVA")]
    genInforeportauditcertificateTextheadingBVA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.BVKA")]
    genInforeportauditcertificateTextheadingBVKA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.VV")]
    genInforeportauditcertificateTextheadingVV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.VVA")]
    genInforeportauditcertificateTextheadingVVA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.VVKA")]
    genInforeportauditcertificateTextheadingVVKA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.head")]
    genInforeportauditcertificateTextheadinghead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType18 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.BVE")]
    genInforeportauditcertificateOpinioncertificateBVE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.BVU")]
    genInforeportauditcertificateOpinioncertificateBVU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.BVV")]
    genInforeportauditcertificateOpinioncertificateBVV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.DU")]
    genInforeportauditcertificateOpinioncertificateDU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.NG")]
    genInforeportauditcertificateOpinioncertificateNG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.U")]
    genInforeportauditcertificateOpinioncertificateU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.VS")]
    genInforeportauditcertificateOpinioncertificateVS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.head")]
    genInforeportauditcertificateOpinioncertificatehead,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType19 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.S")]
    genInforeportauditauditortypeauditorTypeS,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.StB")]
    genInforeportauditauditortypeauditorTypeStB,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.StBv")]
    genInforeportauditauditortypeauditorTypeStBv,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.U")]
    genInforeportauditauditortypeauditorTypeU,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.WP")]
    genInforeportauditauditortypeauditorTypeWP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.head")]
    genInforeportauditauditortypeauditorTypehead,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.vBP")]
    genInforeportauditauditortypeauditorTypevBP,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
public enum ItemChoiceType2 {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportStatus.reportStatus.E")]
    genInforeportidreportStatusreportStatusE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportStatus.reportStatus.V")]
    genInforeportidreportStatusreportStatusV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportStatus.reportStatus.head")]
    genInforeportidreportStatusreportStatushead,
}

}
