namespace Lannetra.Components.Elster.Schema.V01.Usta2005 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum usta_Kz10SType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
}
