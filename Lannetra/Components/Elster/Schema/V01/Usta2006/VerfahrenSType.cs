namespace Lannetra.Components.Elster.Schema.V01.Usta2006 {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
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
}
