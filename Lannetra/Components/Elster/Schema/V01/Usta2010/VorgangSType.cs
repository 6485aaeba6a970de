namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VorgangSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("get-Sig")]
        getSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("get-NoSig")]
        getNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth")]
        sendAuth,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Sig")]
        sendSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig")]
        sendNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("vis-NoSig")]
        visNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Offline")]
        sendAuthOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Part")]
        sendAuthPart,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Continue")]
        sendAuthContinue,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Offline")]
        sendNoSigOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Sig-Offline")]
        sendSigOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Offline-Part")]
        sendAuthOfflinePart,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Offline-Part")]
        sendNoSigOfflinePart,
    }
}
