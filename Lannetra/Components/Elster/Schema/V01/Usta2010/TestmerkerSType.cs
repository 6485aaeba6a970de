namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum TestmerkerSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("000000000")]
        Item000000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("010000001")]
        Item010000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("080000001")]
        Item080000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("120000001")]
        Item120000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("120000002")]
        Item120000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("120000003")]
        Item120000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("160000001")]
        Item160000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("160000002")]
        Item160000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("220000000")]
        Item220000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("220002000")]
        Item220002000,
        
        [System.Xml.Serialization.XmlEnumAttribute("230000001")]
        Item230000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("230000002")]
        Item230000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("240000000")]
        Item240000000,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000001")]
        Item300000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000002")]
        Item300000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("300000003")]
        Item300000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("370000001")]
        Item370000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("380000001")]
        Item380000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000010")]
        Item400000010,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000020")]
        Item400000020,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000030")]
        Item400000030,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000040")]
        Item400000040,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000050")]
        Item400000050,
        
        [System.Xml.Serialization.XmlEnumAttribute("400000060")]
        Item400000060,
        
        [System.Xml.Serialization.XmlEnumAttribute("480000001")]
        Item480000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000003")]
        Item500000003,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000004")]
        Item500000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000005")]
        Item500000005,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000006")]
        Item500000006,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000007")]
        Item500000007,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000013")]
        Item500000013,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000014")]
        Item500000014,
        
        [System.Xml.Serialization.XmlEnumAttribute("500000015")]
        Item500000015,
        
        [System.Xml.Serialization.XmlEnumAttribute("510000001")]
        Item510000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000001")]
        Item700000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000002")]
        Item700000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("700000004")]
        Item700000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("900000001")]
        Item900000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("900000002")]
        Item900000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("900000003")]
        Item900000003,
    }
}
