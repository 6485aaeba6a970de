namespace Lannetra.Components.Elster.Schema.V11.Usta2012 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum EmpfaengerCTypeID {
        
        /// <remarks/>
        L,
    }
}
