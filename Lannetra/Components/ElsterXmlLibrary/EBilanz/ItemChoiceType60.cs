namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ItemChoiceType60 {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.ass.DRS12_24.GroupName.NDGrpIM.BgND")]
        ntassDRS12_24GroupNameNDGrpIMBgND,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.ass.DRS12_24.GroupName.NDGrpIM.UbND")]
        ntassDRS12_24GroupNameNDGrpIMUbND,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd")]
        ntassDRS12_24GroupNameNDGrpIMUsnd,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.BgND")]
        ntassDRS12_24GroupNameNDGrpIMBgND1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.UbND")]
        ntassDRS12_24GroupNameNDGrpIMUbND1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.Usnd")]
        ntassDRS12_24GroupNameNDGrpIMUsnd1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.ass.DRS12_24.GroupName.NDGrpIM.head")]
        ntassDRS12_24GroupNameNDGrpIMhead,
    }
}
