namespace Lannetra.Components.Elster.Schema.V11.Usta2011_2 {
    using System.Xml.Serialization;
    
    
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
}
