namespace Lannetra.Components.Elster.Schema.V11.Usta2016 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum usta_AnmeldungssteuernCTypeVersion {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("201601")]
        Item201601,
    }
}
