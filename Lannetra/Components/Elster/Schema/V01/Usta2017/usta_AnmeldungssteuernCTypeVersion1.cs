namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_AnmeldungssteuernCTypeVersion", Namespace="http://www.elster.de/2002/XMLSchema")]
    public enum usta_AnmeldungssteuernCTypeVersion1 {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("201701")]
        Item201701,
    }
}
