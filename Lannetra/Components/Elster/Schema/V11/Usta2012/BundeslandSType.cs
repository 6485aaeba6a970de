namespace Lannetra.Components.Elster.Schema.V11.Usta2012 {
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
}
