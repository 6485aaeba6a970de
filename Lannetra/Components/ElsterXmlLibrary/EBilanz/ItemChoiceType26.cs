namespace Lannetra.Components.ElsterXmlLibrary.EBilanz{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType26 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.F")]
        genInfocompanyidCompanyStatuscompanyStatusF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.I")]
        genInfocompanyidCompanyStatuscompanyStatusI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.L")]
        genInfocompanyidCompanyStatuscompanyStatusL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.R")]
        genInfocompanyidCompanyStatuscompanyStatusR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.S")]
        genInfocompanyidCompanyStatuscompanyStatusS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.head")]
        genInfocompanyidCompanyStatuscompanyStatushead,
    }
}
