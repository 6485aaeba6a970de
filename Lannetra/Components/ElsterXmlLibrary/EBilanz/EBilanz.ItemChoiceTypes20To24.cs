using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Serializable()]
    [XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemChoiceType20
    {
        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.EOB")]
        genInforeportpreparationAttestationtypeEOB,

        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.EOBVE")]
        genInforeportpreparationAttestationtypeEOBVE,

        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.EPB")]
        genInforeportpreparationAttestationtypeEPB,

        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.EPBUBE")]
        genInforeportpreparationAttestationtypeEPBUBE,

        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.EUB")]
        genInforeportpreparationAttestationtypeEUB,

        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.NB")]
        genInforeportpreparationAttestationtypeNB,

        /// <remarks/>
        [XmlEnumAttribute("genInfo.report.preparationAttestation.type.head")]
        genInforeportpreparationAttestationtypehead,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Serializable()]
    [XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemChoiceType21
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AG")]
        genInfocompanyidlegalStatuslegalStatusAG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AGKG")]
        genInfocompanyidlegalStatuslegalStatusAGKG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AGOHG")]
        genInfocompanyidlegalStatuslegalStatusAGOHG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AOER")]
        genInfocompanyidlegalStatuslegalStatusAOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ASG")]
        genInfocompanyidlegalStatuslegalStatusASG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.BNVA")]
        genInfocompanyidlegalStatuslegalStatusBNVA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.BgewPG")]
        genInfocompanyidlegalStatuslegalStatusBgewPG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EG")]
        genInfocompanyidlegalStatuslegalStatusEG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EU")]
        genInfocompanyidlegalStatuslegalStatusEU,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUF")]
        genInfocompanyidlegalStatuslegalStatusEUF,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUN")]
        genInfocompanyidlegalStatuslegalStatusEUN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUNasHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNasHGT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUNotherThanHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNotherThanHGT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EV")]
        genInfocompanyidlegalStatuslegalStatusEV,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EWG")]
        genInfocompanyidlegalStatuslegalStatusEWG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EWI")]
        genInfocompanyidlegalStatuslegalStatusEWI,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.FB")]
        genInfocompanyidlegalStatuslegalStatusFB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.FB43")]
        genInfocompanyidlegalStatuslegalStatusFB43,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.G43")]
        genInfocompanyidlegalStatuslegalStatusG43,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GBR")]
        genInfocompanyidlegalStatuslegalStatusGBR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GK")]
        genInfocompanyidlegalStatuslegalStatusGK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GKG")]
        genInfocompanyidlegalStatuslegalStatusGKG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GMBH")]
        genInfocompanyidlegalStatuslegalStatusGMBH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GOHG")]
        genInfocompanyidlegalStatuslegalStatusGOHG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.HAJP")]
        genInfocompanyidlegalStatuslegalStatusHAJP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KAOER")]
        genInfocompanyidlegalStatuslegalStatusKAOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KG")]
        genInfocompanyidlegalStatuslegalStatusKG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KGAA")]
        genInfocompanyidlegalStatuslegalStatusKGAA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KOER")]
        genInfocompanyidlegalStatuslegalStatusKOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KOG")]
        genInfocompanyidlegalStatuslegalStatusKOG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KREDITG")]
        genInfocompanyidlegalStatuslegalStatusKREDITG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.LANDWG")]
        genInfocompanyidlegalStatuslegalStatusLANDWG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.LFW")]
        genInfocompanyidlegalStatuslegalStatusLFW,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.LTD")]
        genInfocompanyidlegalStatuslegalStatusLTD,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.MUKapG")]
        genInfocompanyidlegalStatuslegalStatusMUKapG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.MUPersG")]
        genInfocompanyidlegalStatuslegalStatusMUPersG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.MUnP")]
        genInfocompanyidlegalStatuslegalStatusMUnP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.NRV")]
        genInfocompanyidlegalStatuslegalStatusNRV,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OEFSP")]
        genInfocompanyidlegalStatuslegalStatusOEFSP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OERREL")]
        genInfocompanyidlegalStatuslegalStatusOERREL,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OERVERS")]
        genInfocompanyidlegalStatuslegalStatusOERVERS,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OHG")]
        genInfocompanyidlegalStatuslegalStatusOHG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.Other.EUN")]
        genInfocompanyidlegalStatuslegalStatusOtherEUN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.Other.KOER")]
        genInfocompanyidlegalStatuslegalStatusOtherKOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.Other.MUN")]
        genInfocompanyidlegalStatuslegalStatusOtherMUN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.PA")]
        genInfocompanyidlegalStatuslegalStatusPA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.PG")]
        genInfocompanyidlegalStatuslegalStatusPG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RAG")]
        genInfocompanyidlegalStatuslegalStatusRAG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RAP")]
        genInfocompanyidlegalStatuslegalStatusRAP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.REIT")]
        genInfocompanyidlegalStatuslegalStatusREIT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RG")]
        genInfocompanyidlegalStatuslegalStatusRG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RHRA")]
        genInfocompanyidlegalStatuslegalStatusRHRA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RHRB")]
        genInfocompanyidlegalStatuslegalStatusRHRB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SCE")]
        genInfocompanyidlegalStatuslegalStatusSCE,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SE")]
        genInfocompanyidlegalStatuslegalStatusSE,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SG")]
        genInfocompanyidlegalStatuslegalStatusSG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SJPR")]
        genInfocompanyidlegalStatuslegalStatusSJPR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SR")]
        genInfocompanyidlegalStatuslegalStatusSR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ST")]
        genInfocompanyidlegalStatuslegalStatusST,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.UG")]
        genInfocompanyidlegalStatuslegalStatusUG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.VOER")]
        genInfocompanyidlegalStatuslegalStatusVOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.VVAG")]
        genInfocompanyidlegalStatuslegalStatusVVAG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ZB")]
        genInfocompanyidlegalStatuslegalStatusZB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ZK")]
        genInfocompanyidlegalStatuslegalStatusZK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.head")]
        genInfocompanyidlegalStatuslegalStatushead,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.soNP")]
        genInfocompanyidlegalStatuslegalStatussoNP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.soPG")]
        genInfocompanyidlegalStatuslegalStatussoPG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.soSB")]
        genInfocompanyidlegalStatuslegalStatussoSB,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Serializable()]
    [XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemChoiceType22
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AG")]
        genInfocompanyidlegalStatuslegalStatusAG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AGKG")]
        genInfocompanyidlegalStatuslegalStatusAGKG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AGOHG")]
        genInfocompanyidlegalStatuslegalStatusAGOHG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.AOER")]
        genInfocompanyidlegalStatuslegalStatusAOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ASG")]
        genInfocompanyidlegalStatuslegalStatusASG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.BNVA")]
        genInfocompanyidlegalStatuslegalStatusBNVA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.BgewPG")]
        genInfocompanyidlegalStatuslegalStatusBgewPG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EG")]
        genInfocompanyidlegalStatuslegalStatusEG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EU")]
        genInfocompanyidlegalStatuslegalStatusEU,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUF")]
        genInfocompanyidlegalStatuslegalStatusEUF,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUN")]
        genInfocompanyidlegalStatuslegalStatusEUN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUNasHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNasHGT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EUNotherThanHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNotherThanHGT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EV")]
        genInfocompanyidlegalStatuslegalStatusEV,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EWG")]
        genInfocompanyidlegalStatuslegalStatusEWG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.EWI")]
        genInfocompanyidlegalStatuslegalStatusEWI,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.FB")]
        genInfocompanyidlegalStatuslegalStatusFB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.FB43")]
        genInfocompanyidlegalStatuslegalStatusFB43,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.G43")]
        genInfocompanyidlegalStatuslegalStatusG43,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GBR")]
        genInfocompanyidlegalStatuslegalStatusGBR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GK")]
        genInfocompanyidlegalStatuslegalStatusGK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GKG")]
        genInfocompanyidlegalStatuslegalStatusGKG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GMBH")]
        genInfocompanyidlegalStatuslegalStatusGMBH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.GOHG")]
        genInfocompanyidlegalStatuslegalStatusGOHG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.HAJP")]
        genInfocompanyidlegalStatuslegalStatusHAJP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KAOER")]
        genInfocompanyidlegalStatuslegalStatusKAOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KG")]
        genInfocompanyidlegalStatuslegalStatusKG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KGAA")]
        genInfocompanyidlegalStatuslegalStatusKGAA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KOER")]
        genInfocompanyidlegalStatuslegalStatusKOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KOG")]
        genInfocompanyidlegalStatuslegalStatusKOG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.KREDITG")]
        genInfocompanyidlegalStatuslegalStatusKREDITG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.LANDWG")]
        genInfocompanyidlegalStatuslegalStatusLANDWG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.LFW")]
        genInfocompanyidlegalStatuslegalStatusLFW,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.LTD")]
        genInfocompanyidlegalStatuslegalStatusLTD,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.MUKapG")]
        genInfocompanyidlegalStatuslegalStatusMUKapG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.MUPersG")]
        genInfocompanyidlegalStatuslegalStatusMUPersG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.MUnP")]
        genInfocompanyidlegalStatuslegalStatusMUnP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.NRV")]
        genInfocompanyidlegalStatuslegalStatusNRV,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OEFSP")]
        genInfocompanyidlegalStatuslegalStatusOEFSP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OERREL")]
        genInfocompanyidlegalStatuslegalStatusOERREL,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OERVERS")]
        genInfocompanyidlegalStatuslegalStatusOERVERS,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.OHG")]
        genInfocompanyidlegalStatuslegalStatusOHG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.Other.EUN")]
        genInfocompanyidlegalStatuslegalStatusOtherEUN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.Other.KOER")]
        genInfocompanyidlegalStatuslegalStatusOtherKOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.Other.MUN")]
        genInfocompanyidlegalStatuslegalStatusOtherMUN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.PA")]
        genInfocompanyidlegalStatuslegalStatusPA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.PG")]
        genInfocompanyidlegalStatuslegalStatusPG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RAG")]
        genInfocompanyidlegalStatuslegalStatusRAG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RAP")]
        genInfocompanyidlegalStatuslegalStatusRAP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.REIT")]
        genInfocompanyidlegalStatuslegalStatusREIT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RG")]
        genInfocompanyidlegalStatuslegalStatusRG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RHRA")]
        genInfocompanyidlegalStatuslegalStatusRHRA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.RHRB")]
        genInfocompanyidlegalStatuslegalStatusRHRB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SCE")]
        genInfocompanyidlegalStatuslegalStatusSCE,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SE")]
        genInfocompanyidlegalStatuslegalStatusSE,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SG")]
        genInfocompanyidlegalStatuslegalStatusSG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SJPR")]
        genInfocompanyidlegalStatuslegalStatusSJPR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.SR")]
        genInfocompanyidlegalStatuslegalStatusSR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ST")]
        genInfocompanyidlegalStatuslegalStatusST,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.UG")]
        genInfocompanyidlegalStatuslegalStatusUG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.VOER")]
        genInfocompanyidlegalStatuslegalStatusVOER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.VVAG")]
        genInfocompanyidlegalStatuslegalStatusVVAG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ZB")]
        genInfocompanyidlegalStatuslegalStatusZB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.ZK")]
        genInfocompanyidlegalStatuslegalStatusZK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.head")]
        genInfocompanyidlegalStatuslegalStatushead,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.soNP")]
        genInfocompanyidlegalStatuslegalStatussoNP,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.soPG")]
        genInfocompanyidlegalStatuslegalStatussoPG,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.legalStatus.legalStatus.soSB")]
        genInfocompanyidlegalStatuslegalStatussoSB,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Serializable()]
    [XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemChoiceType23
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.Incorporation.Type.Type.GR")]
        genInfocompanyidIncorporationTypeTypeGR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.Incorporation.Type.Type.HR")]
        genInfocompanyidIncorporationTypeTypeHR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.Incorporation.Type.Type.PR")]
        genInfocompanyidIncorporationTypeTypePR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.Incorporation.Type.Type.VR")]
        genInfocompanyidIncorporationTypeTypeVR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.Incorporation.Type.Type.head")]
        genInfocompanyidIncorporationTypeTypehead,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Serializable()]
    [XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemChoiceType24
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.GK")]
        genInfocompanyidsizeClasssizeClassGK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.KK")]
        genInfocompanyidsizeClasssizeClassKK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.KstK")]
        genInfocompanyidsizeClasssizeClassKstK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.MK")]
        genInfocompanyidsizeClasssizeClassMK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.NK")]
        genInfocompanyidsizeClasssizeClassNK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.company.id.sizeClass.sizeClass.head")]
        genInfocompanyidsizeClasssizeClasshead,
    }
}
