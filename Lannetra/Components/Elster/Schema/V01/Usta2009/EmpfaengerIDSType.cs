namespace Lannetra.Components.Elster.Schema.V01.Usta2009 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum EmpfaengerIDSType {
        
        /// <remarks/>
        L,

        /// <remarks/>
        F,
    }
}
