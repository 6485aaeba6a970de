namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VerschluesselungSType {
        
        CMSEncryptedData,
        
        CMSEnvelopedData,
        
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5")]
        PKCS7v15,
        
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5enveloped")]
        PKCS7v15enveloped,
        
        none,
        
        NO_BASE64,
        
        [System.Xml.Serialization.XmlEnumAttribute("EnvelopedData;RSA-OAEP;AES-128;GZip;B64")]
        EnvelopedDataRSAOAEPAES128GZipB64,
    }
}
