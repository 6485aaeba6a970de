namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_Kz29SType", Namespace="http://www.elster.de/2002/XMLSchema")]
    public enum usta_Kz29SType1 {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
}
