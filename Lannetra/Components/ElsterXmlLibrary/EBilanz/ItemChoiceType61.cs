namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ItemChoiceType61 {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.SG")]
        ntsegmBusinesstypepostenartSgmSG,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.SGK")]
        ntsegmBusinesstypepostenartSgmSGK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.SGS")]
        ntsegmBusinesstypepostenartSgmSGS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01:nt.segmBusiness.type.postenartSgm.SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SG")]
        ntsegmBusinesstypepostenartSgmSG1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGK")]
        ntsegmBusinesstypepostenartSgmSGK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGS")]
        ntsegmBusinesstypepostenartSgmSGS1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU1,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.head")]
        ntsegmBusinesstypepostenartSgmhead,
    }
}
