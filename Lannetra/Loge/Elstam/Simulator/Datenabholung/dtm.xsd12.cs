namespace Lannetra.Loge.Elstam.Simulator.Datenabholung {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum DatenArtSType {
        
        Registrierung,
        
        Kontoabfrage,
        
        AntraegeUndRechte,
        
        Brief,
        
        Steuernummernpruefung,
        
        ESt,
        
        USt,
        
        GewSt,
        
        GewStZ,
        
        KSt,
        
        EUER,
        
        FEIN,
        
        [System.Xml.Serialization.XmlEnumAttribute("34a")]
        Item34a,
        
        LStB,
        
        Lohnersatzleistung,
        
        Fallliste,
        
        BA,
        
        ProtokollAnforderung,
        
        RBM,
        
        DialogLesen,
        
        DialogSchreiben,
        
        DialogSperreAufheben,
        
        DialogLoeschen,
        
        DUeAnmelden,
        
        DUeAbmelden,
        
        DUeUmmelden,
        
        DUeDatenAbholen,
        
        LStA,
        
        UStVA,
        
        ZMDO,
        
        MfaStMLF,
        
        VVAEO,
        
        VVAEF,
        
        VVAEB,
        
        EUZIO,
        
        EUZIR,
        
        SADV,
        
        SADVF,
        
        VorRegBZSt,
        
        BZStDiverse,
        
        KStR,
        
        FSAK,
        
        UStVEU,
        
        UStVEUF,
        
        MELK,
        
        FDSuche,
        
        UpdateDatei,
        
        Auftrag,
        
        Allgemein,
        
        GINSTERLieferung,
        
        ZObELBestaetigung,
        
        SteuernummernInfo,
        
        SteuernummernSuche,
        
        KapEStA,
        
        KapEStInvStG,
        
        Kontrollmitteilung,
        
        KMAuftrag,
        
        KMErgebnis,
        
        Bilanz,
        
        MAG,
        
        MAGZ,
        
        MAGD,
        
        MAGA,
        
        EUn,
        
        PersG,
        
        KapG,
        
        ElsterFTDaten,
        
        ElsterErklaerungDaten,
        
        ElsterLohn2Daten,
        
        BLZ,
        
        DEICH,
        
        ESSGS,
        
        FEIGS,
        
        GDA,
        
        GELF,
        
        GEWGI,
        
        GEWGS,
        
        GEWMB,
        
        GEWTP,
        
        GMB,
        
        GMBAE,
        
        GMBAS,
        
        GMBV,
        
        GRSTE,
        
        GWPH1,
        
        HHRE,
        
        HWKD,
        
        KATEW,
        
        KBL,
        
        KFZB,
        
        KFZE,
        
        KFZR,
        
        KISTM,
        
        KV,
        
        RDAL,
        
        SV,
        
        TEST7,
        
        WPMBR,
        
        ESB,
        
        USB,
        
        AVZF,
        
        AAZD,
        
        AIFA,
        
        ASPZ,
        
        ASPZR,
        
        AWST,
        
        AWSTR,
        
        BUKON,
        
        BUKOR,
        
        ESTGS,
        
        ESTRM,
        
        FSLOG,
        
        GRIPR,
        
        GRIRM,
        
        IDAKT,
        
        IDARM,
        
        KOFL,
        
        KPAD,
        
        KPAF,
        
        KPAP,
        
        KPID,
        
        KAPIF,
        
        KAPIP,
        
        KPKAU,
        
        KPKRM,
        
        KPZAD,
        
        KSTGS,
        
        MATIM,
        
        MATMI,
        
        MAVIM,
        
        MAVMI,
        
        POSLJ,
        
        POSLM,
        
        RFSB,
        
        RIAIM,
        
        RIAMI,
        
        RITIM,
        
        RITMI,
        
        RME,
        
        STE,
        
        USTGS,
        
        VFSPR,
        
        VWDVG,
        
        WPML,
        
        WPMLR,
        
        AVZFR,
        
        ZMEWJ,
        
        EAWRB,
        
        ALB,
        
        AVFG,
        
        BBANK,
        
        BUCH,
        
        DAAL,
        
        DFP1,
        
        DSAP1,
        
        EMAIL,
        
        ESSRM,
        
        F15K,
        
        F15L,
        
        FEINB,
        
        FISCH,
        
        FSADE,
        
        FSADV,
        
        GEWHN,
        
        HWKR,
        
        KFZD,
        
        KFZDB,
        
        KFZL,
        
        KIWI,
        
        KIWIT,
        
        KOF,
        
        KVABG,
        
        NVB,
        
        PUBKY,
        
        SEPA,
        
        TOT,
        
        TEST,
        
        VOBU,
        
        VOEA,
        
        VVAM,
        
        WPMB,
        
        VCSYN,
        
        Einspruch,
        
        [System.Xml.Serialization.XmlEnumAttribute("50a")]
        Item50a,
        
        Suchanfrage,
        
        IDNrSuche,
        
        IDNrInfo,
        
        EMAK,
        
        BUKRD,
        
        BUKWZ,
        
        ASPZF,
        
        VOERS,
        
        EMAKF,
        
        VERS,
        
        UVVGS,
        
        UStBStat,
        
        UStBStatRM,
        
        UStVABStat,
        
        UStVABStatRM,
        
        EStGStat,
        
        EStGStatRM,
        
        EStBStat,
        
        EStBStatRM,
        
        PersGBStat,
        
        PersGBStatRM,
        
        GewStGStat,
        
        GewStGStatRM,
        
        GewStBStat,
        
        GewStBStatRM,
        
        KStGStat,
        
        KStGStatRM,
        
        KStBStat,
        
        KStBStatRM,
        
        ErbStBStat,
        
        ErbStBStatRM,
    }
}
