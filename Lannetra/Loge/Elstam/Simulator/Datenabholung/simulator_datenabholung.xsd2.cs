namespace Lannetra.Loge.Elstam.Simulator.Datenabholung {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum AnfrageCTypeBundesland {
        
        BW,
        
        BY,
        
        BE,
        
        BB,
        
        HB,
        
        HH,
        
        HE,
        
        MV,
        
        ND,
        
        NW,
        
        RP,
        
        SL,
        
        SN,
        
        ST,
        
        SH,
        
        TH,
    }
}
