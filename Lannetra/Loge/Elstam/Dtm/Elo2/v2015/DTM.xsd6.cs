namespace Lannetra.Loge.Elstam.Dtm.Elo2.v2015 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum TestmerkerSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("000000000")]
        Item000000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("220002000")]
        Item220002000,
        
        [System.Xml.Serialization.XmlEnumAttribute("220000000")]
        Item220000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("230000001")]
        Item230000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("230000002")]
        Item230000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("240000000")]
        Item240000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000001")]
        Item300000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000010")]
        Item400000010,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000050")]
        Item400000050,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000003")]
        Item500000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000004")]
        Item500000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000005")]
        Item500000005,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000006")]
        Item500000006,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000001")]
        Item700000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000002")]
        Item700000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000004")]
        Item700000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("160000001")]
        Item160000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("160000002")]
        Item160000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("010000001")]
        Item010000001,
    }
}
