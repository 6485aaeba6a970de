namespace Lannetra.Loge.Elstam.Dtm.Elo2.v2015 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum VerfahrenSType {
        
        DummyWorker,
        
        ElsterAnmeldung,
        
        ElsterAuswertung,
        
        ElsterBilanz,
        
        ElsterDatenabholung,
        
        ElsterDatenbereitstellung,
        
        ElsterDatenversand,
        
        ElsterElfe,
        
        ElsterErklaerung,
        
        ElsterExtern,
        
        ElsterFSE,
        
        ElsterFT,
        
        ElsterIDRecherche,
        
        ElsterKapESt,
        
        ElsterKMV,
        
        ElsterKontoabfrage,
        
        ElsterLohn,
        
        ElsterLohn2,
        
        ElsterMAG,
        
        ElsterNachricht,
        
        ElsterPortal,
        
        ElsterSuch,
        
        ElsterSuchExtern,
        
        ElsterZANS,
        
        ElsterZObEL,
        
        ElsterDVEtoLKS,
        
        ElsterLKStoDVE,
    }
}
