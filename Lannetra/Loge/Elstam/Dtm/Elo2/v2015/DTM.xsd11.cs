namespace Lannetra.Loge.Elstam.Dtm.Elo2.v2015 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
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
