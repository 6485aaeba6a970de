namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum BundeslandSType {
        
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
        
        EC,
        
        BF,
        
        BFF,
        
        CS,
        
        CD,
        
        CM,
        
        CN,
        
        DS,
        
        OP,
        
        TK,
        
        ZF,
    }
}
