namespace Lannetra.Loge.Elstam.Simulator.Datenabholung {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elo2/Basis")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum AenderungslistenArt {
        
        BRUTTOLISTE,
        
        MONATSLISTE,
        
        ANMELDEBESTAETIGUNGSLISTE,
        
        ABMELDEBESTAETIGUNGSLISTE,
        
        UMMELDEBESTAETIGUNGSLISTE,
    }
}
