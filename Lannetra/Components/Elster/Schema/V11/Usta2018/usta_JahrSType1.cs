namespace Lannetra.Components.Elster.Schema.V11.Usta2018 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_JahrSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum usta_JahrSType1 {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2018")]
        Item2018,
    }
}
