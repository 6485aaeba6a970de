namespace Lannetra.Components.Elster.Schema.V11.Usta2011_2 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.Xml.Serialization.XmlRootAttribute("Vorgang", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public enum VorgangSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth")]
        sendAuth,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig")]
        sendNoSig,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Part")]
        sendAuthPart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Part")]
        sendNoSigPart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Continue")]
        sendAuthContinue,
    }
}
