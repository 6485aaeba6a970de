namespace Lannetra.Components.ElsterXmlLibrary.Zm {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public enum boolean_Type {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("true")]
        @true,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("false")]
        @false,
    }
}
