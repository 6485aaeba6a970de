namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType50 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.head")]
        genInfocompanyidlegalStatuslegalStatushead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.AG")]
        genInfocompanyidlegalStatuslegalStatusAG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.AGKG")]
        genInfocompanyidlegalStatuslegalStatusAGKG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.AGOHG")]
        genInfocompanyidlegalStatuslegalStatusAGOHG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.AOER")]
        genInfocompanyidlegalStatuslegalStatusAOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.ASG")]
        genInfocompanyidlegalStatuslegalStatusASG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.BNVA")]
        genInfocompanyidlegalStatuslegalStatusBNVA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.BgewPG")]
        genInfocompanyidlegalStatuslegalStatusBgewPG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EG")]
        genInfocompanyidlegalStatuslegalStatusEG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EU")]
        genInfocompanyidlegalStatuslegalStatusEU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EUF")]
        genInfocompanyidlegalStatuslegalStatusEUF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EUN")]
        genInfocompanyidlegalStatuslegalStatusEUN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EUNasHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNasHGT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EUNotherThanHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNotherThanHGT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EV")]
        genInfocompanyidlegalStatuslegalStatusEV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EWG")]
        genInfocompanyidlegalStatuslegalStatusEWG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.EWI")]
        genInfocompanyidlegalStatuslegalStatusEWI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.FB")]
        genInfocompanyidlegalStatuslegalStatusFB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.FB43")]
        genInfocompanyidlegalStatuslegalStatusFB43,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.G43")]
        genInfocompanyidlegalStatuslegalStatusG43,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.GBR")]
        genInfocompanyidlegalStatuslegalStatusGBR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.GK")]
        genInfocompanyidlegalStatuslegalStatusGK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.GKG")]
        genInfocompanyidlegalStatuslegalStatusGKG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.GMBH")]
        genInfocompanyidlegalStatuslegalStatusGMBH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.GOHG")]
        genInfocompanyidlegalStatuslegalStatusGOHG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.HAJP")]
        genInfocompanyidlegalStatuslegalStatusHAJP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.KAOER")]
        genInfocompanyidlegalStatuslegalStatusKAOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.KG")]
        genInfocompanyidlegalStatuslegalStatusKG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.KGAA")]
        genInfocompanyidlegalStatuslegalStatusKGAA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.KOER")]
        genInfocompanyidlegalStatuslegalStatusKOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.KOG")]
        genInfocompanyidlegalStatuslegalStatusKOG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.KREDITG")]
        genInfocompanyidlegalStatuslegalStatusKREDITG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.LANDWG")]
        genInfocompanyidlegalStatuslegalStatusLANDWG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.LFW")]
        genInfocompanyidlegalStatuslegalStatusLFW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.LTD")]
        genInfocompanyidlegalStatuslegalStatusLTD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.MUKapG")]
        genInfocompanyidlegalStatuslegalStatusMUKapG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.MUPersG")]
        genInfocompanyidlegalStatuslegalStatusMUPersG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.MUnP")]
        genInfocompanyidlegalStatuslegalStatusMUnP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.NRV")]
        genInfocompanyidlegalStatuslegalStatusNRV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.OEFSP")]
        genInfocompanyidlegalStatuslegalStatusOEFSP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.OERREL")]
        genInfocompanyidlegalStatuslegalStatusOERREL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.OERVERS")]
        genInfocompanyidlegalStatuslegalStatusOERVERS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.OHG")]
        genInfocompanyidlegalStatuslegalStatusOHG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.Other.EUN")]
        genInfocompanyidlegalStatuslegalStatusOtherEUN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.Other.KOER")]
        genInfocompanyidlegalStatuslegalStatusOtherKOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.Other.MUN")]
        genInfocompanyidlegalStatuslegalStatusOtherMUN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.PA")]
        genInfocompanyidlegalStatuslegalStatusPA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.PG")]
        genInfocompanyidlegalStatuslegalStatusPG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.RAG")]
        genInfocompanyidlegalStatuslegalStatusRAG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.RAP")]
        genInfocompanyidlegalStatuslegalStatusRAP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.REIT")]
        genInfocompanyidlegalStatuslegalStatusREIT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.RG")]
        genInfocompanyidlegalStatuslegalStatusRG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.RHRA")]
        genInfocompanyidlegalStatuslegalStatusRHRA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.RHRB")]
        genInfocompanyidlegalStatuslegalStatusRHRB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.SCE")]
        genInfocompanyidlegalStatuslegalStatusSCE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.SE")]
        genInfocompanyidlegalStatuslegalStatusSE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.SG")]
        genInfocompanyidlegalStatuslegalStatusSG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.SJPR")]
        genInfocompanyidlegalStatuslegalStatusSJPR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.SR")]
        genInfocompanyidlegalStatuslegalStatusSR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.ST")]
        genInfocompanyidlegalStatuslegalStatusST,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.UG")]
        genInfocompanyidlegalStatuslegalStatusUG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.VOER")]
        genInfocompanyidlegalStatuslegalStatusVOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.VVAG")]
        genInfocompanyidlegalStatuslegalStatusVVAG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.ZB")]
        genInfocompanyidlegalStatuslegalStatusZB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.ZK")]
        genInfocompanyidlegalStatuslegalStatusZK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.soNP")]
        genInfocompanyidlegalStatuslegalStatussoNP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.soPG")]
        genInfocompanyidlegalStatuslegalStatussoPG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legal" +
            "Status.soSB")]
        genInfocompanyidlegalStatuslegalStatussoSB,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType51 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.Incorporation.Type.Type.head")]
        genInfocompanyidIncorporationTypeTypehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.Incorporation.Ty" +
            "pe.Type.GR")]
        genInfocompanyidIncorporationTypeTypeGR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.Incorporation.Ty" +
            "pe.Type.HR")]
        genInfocompanyidIncorporationTypeTypeHR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.Incorporation.Ty" +
            "pe.Type.PR")]
        genInfocompanyidIncorporationTypeTypePR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.Incorporation.Ty" +
            "pe.Type.VR")]
        genInfocompanyidIncorporationTypeTypeVR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType52 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.head")]
        genInfocompanyidsizeClasssizeClasshead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.sizeClass.sizeCla" +
            "ss.GK")]
        genInfocompanyidsizeClasssizeClassGK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.sizeClass.sizeCla" +
            "ss.KK")]
        genInfocompanyidsizeClasssizeClassKK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.sizeClass.sizeCla" +
            "ss.KstK")]
        genInfocompanyidsizeClasssizeClassKstK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.sizeClass.sizeCla" +
            "ss.MK")]
        genInfocompanyidsizeClasssizeClassMK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.sizeClass.sizeCla" +
            "ss.NK")]
        genInfocompanyidsizeClasssizeClassNK,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType53 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.industry.keyType.industryKey.head")]
        genInfocompanyidindustrykeyTypeindustryKeyhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.NACE")]
        genInfocompanyidindustrykeyTypeindustryKeyNACE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.NACE1.1")]
        genInfocompanyidindustrykeyTypeindustryKeyNACE11,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.NACE2.0")]
        genInfocompanyidindustrykeyTypeindustryKeyNACE20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.S")]
        genInfocompanyidindustrykeyTypeindustryKeyS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.SIC")]
        genInfocompanyidindustrykeyTypeindustryKeySIC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.WZ2003")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.WZ2007")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.WZ2008")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.WZ2012")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ2012,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.industry.keyType" +
            ".industryKey.WZ93")]
        genInfocompanyidindustrykeyTypeindustryKeyWZ93,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType54 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.CompanyStatus.companyStatus.head")]
        genInfocompanyidCompanyStatuscompanyStatushead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.CompanyStatus.co" +
            "mpanyStatus.F")]
        genInfocompanyidCompanyStatuscompanyStatusF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.CompanyStatus.co" +
            "mpanyStatus.I")]
        genInfocompanyidCompanyStatuscompanyStatusI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.CompanyStatus.co" +
            "mpanyStatus.L")]
        genInfocompanyidCompanyStatuscompanyStatusL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.CompanyStatus.co" +
            "mpanyStatus.R")]
        genInfocompanyidCompanyStatuscompanyStatusR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.CompanyStatus.co" +
            "mpanyStatus.S")]
        genInfocompanyidCompanyStatuscompanyStatusS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType55 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.taxGroupKstEst.head")]
        genInfocompanyidtaxGroupKstEsthead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.taxGroupKstEst.Pa" +
            "rent")]
        genInfocompanyidtaxGroupKstEstParent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.taxGroupKstEst.in" +
            "termedParent")]
        genInfocompanyidtaxGroupKstEstintermedParent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.taxGroupKstEst.su" +
            "bComp")]
        genInfocompanyidtaxGroupKstEstsubComp,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
    public enum ItemChoiceType56 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.shareholder.legalStatus.legalStatus.head")]
        genInfocompanyidshareholderlegalStatuslegalStatushead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.shareholder.lega" +
            "lStatus.legalStatus.KOER")]
        genInfocompanyidshareholderlegalStatuslegalStatusKOER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.shareholder.lega" +
            "lStatus.legalStatus.NPB")]
        genInfocompanyidshareholderlegalStatuslegalStatusNPB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.shareholder.lega" +
            "lStatus.legalStatus.NPP")]
        genInfocompanyidshareholderlegalStatuslegalStatusNPP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.shareholder.lega" +
            "lStatus.legalStatus.PG")]
        genInfocompanyidshareholderlegalStatuslegalStatusPG,
    }
}
