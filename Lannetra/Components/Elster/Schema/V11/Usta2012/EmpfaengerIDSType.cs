namespace Lannetra.Components.Elster.Schema.V11.Usta2012 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum EmpfaengerIDSType {
        
        /// <remarks/>
        L,
        
        /// <remarks/>
        F,
    }
}
