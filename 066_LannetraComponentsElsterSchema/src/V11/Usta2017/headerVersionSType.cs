namespace Lannetra.Components.Elster.Schema.V11.Usta2017
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum headerVersionSType {

        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
    }
}
