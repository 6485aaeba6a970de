namespace Lannetra.Components.Elster.Schema.V11.Usta2018 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_AnmeldungssteuernCTypeVersion", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum usta_AnmeldungssteuernCTypeVersion1 {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("201801")]
        Item201801,
    }
}
