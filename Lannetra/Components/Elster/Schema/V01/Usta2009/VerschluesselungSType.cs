namespace Lannetra.Components.Elster.Schema.V01.Usta2009 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VerschluesselungSType {
        
        /// <remarks/>
        CMSEncryptedData,

        /// <remarks/>
        CMSEnvelopedData,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5")]
        PKCS7v15,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5enveloped")]
        PKCS7v15enveloped,

        /// <remarks/>
        none,

        /// <remarks/>
        NO_BASE64,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EnvelopedData;RSA-OAEP;AES-128;GZip;B64")]
        EnvelopedDataRSAOAEPAES128GZipB64,
    }
}
