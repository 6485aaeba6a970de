namespace Lannetra.Components.Elster.Schema.V01.Usta2009 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VorgangSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("get-Sig")]
        getSig,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("get-NoSig")]
        getNoSig,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth")]
        sendAuth,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Sig")]
        sendSig,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig")]
        sendNoSig,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vis-NoSig")]
        visNoSig,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Offline")]
        sendAuthOffline,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Part")]
        sendAuthPart,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Continue")]
        sendAuthContinue,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Offline")]
        sendNoSigOffline,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Sig-Offline")]
        sendSigOffline,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Offline-Part")]
        sendAuthOfflinePart,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Offline-Part")]
        sendNoSigOfflinePart,
    }
}
