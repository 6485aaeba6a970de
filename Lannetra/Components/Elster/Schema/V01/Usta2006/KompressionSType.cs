namespace Lannetra.Components.Elster.Schema.V01.Usta2006 {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum KompressionSType {
        
        GZIP,
        
        none,
        
        NO_BASE64,
    }
}
