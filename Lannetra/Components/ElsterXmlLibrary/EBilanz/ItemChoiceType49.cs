namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType49 {
        
        /// <remarks/>
        [XmlEnum("genInfo.company.id.legalStatus.legalStatus.head")]
        genInfocompanyidlegalStatuslegalStatushead,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.AG")]
        genInfocompanyidlegalStatuslegalStatusAG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.AGKG")]
        genInfocompanyidlegalStatuslegalStatusAGKG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.AGOHG")]
        genInfocompanyidlegalStatuslegalStatusAGOHG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.AOER")]
        genInfocompanyidlegalStatuslegalStatusAOER,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.ASG")]
        genInfocompanyidlegalStatuslegalStatusASG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.BNVA")]
        genInfocompanyidlegalStatuslegalStatusBNVA,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.BgewPG")]
        genInfocompanyidlegalStatuslegalStatusBgewPG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EG")]
        genInfocompanyidlegalStatuslegalStatusEG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EU")]
        genInfocompanyidlegalStatuslegalStatusEU,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EUF")]
        genInfocompanyidlegalStatuslegalStatusEUF,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EUN")]
        genInfocompanyidlegalStatuslegalStatusEUN,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EUNasHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNasHGT,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EUNotherThanHGT")]
        genInfocompanyidlegalStatuslegalStatusEUNotherThanHGT,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EV")]
        genInfocompanyidlegalStatuslegalStatusEV,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EWG")]
        genInfocompanyidlegalStatuslegalStatusEWG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.EWI")]
        genInfocompanyidlegalStatuslegalStatusEWI,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.FB")]
        genInfocompanyidlegalStatuslegalStatusFB,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.FB43")]
        genInfocompanyidlegalStatuslegalStatusFB43,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.G43")]
        genInfocompanyidlegalStatuslegalStatusG43,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.GBR")]
        genInfocompanyidlegalStatuslegalStatusGBR,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.GK")]
        genInfocompanyidlegalStatuslegalStatusGK,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.GKG")]
        genInfocompanyidlegalStatuslegalStatusGKG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.GMBH")]
        genInfocompanyidlegalStatuslegalStatusGMBH,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.GOHG")]
        genInfocompanyidlegalStatuslegalStatusGOHG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.HAJP")]
        genInfocompanyidlegalStatuslegalStatusHAJP,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.KAOER")]
        genInfocompanyidlegalStatuslegalStatusKAOER,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.KG")]
        genInfocompanyidlegalStatuslegalStatusKG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.KGAA")]
        genInfocompanyidlegalStatuslegalStatusKGAA,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.KOER")]
        genInfocompanyidlegalStatuslegalStatusKOER,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.KOG")]
        genInfocompanyidlegalStatuslegalStatusKOG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.KREDITG")]
        genInfocompanyidlegalStatuslegalStatusKREDITG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.LANDWG")]
        genInfocompanyidlegalStatuslegalStatusLANDWG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.LFW")]
        genInfocompanyidlegalStatuslegalStatusLFW,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.LTD")]
        genInfocompanyidlegalStatuslegalStatusLTD,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.MUKapG")]
        genInfocompanyidlegalStatuslegalStatusMUKapG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.MUPersG")]
        genInfocompanyidlegalStatuslegalStatusMUPersG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.MUnP")]
        genInfocompanyidlegalStatuslegalStatusMUnP,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.NRV")]
        genInfocompanyidlegalStatuslegalStatusNRV,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.OEFSP")]
        genInfocompanyidlegalStatuslegalStatusOEFSP,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.OERREL")]
        genInfocompanyidlegalStatuslegalStatusOERREL,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.OERVERS")]
        genInfocompanyidlegalStatuslegalStatusOERVERS,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.OHG")]
        genInfocompanyidlegalStatuslegalStatusOHG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.Other.EUN")]
        genInfocompanyidlegalStatuslegalStatusOtherEUN,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.Other.KOER")]
        genInfocompanyidlegalStatuslegalStatusOtherKOER,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.Other.MUN")]
        genInfocompanyidlegalStatuslegalStatusOtherMUN,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.PA")]
        genInfocompanyidlegalStatuslegalStatusPA,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.PG")]
        genInfocompanyidlegalStatuslegalStatusPG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.RAG")]
        genInfocompanyidlegalStatuslegalStatusRAG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.RAP")]
        genInfocompanyidlegalStatuslegalStatusRAP,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.REIT")]
        genInfocompanyidlegalStatuslegalStatusREIT,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.RG")]
        genInfocompanyidlegalStatuslegalStatusRG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.RHRA")]
        genInfocompanyidlegalStatuslegalStatusRHRA,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.RHRB")]
        genInfocompanyidlegalStatuslegalStatusRHRB,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.SCE")]
        genInfocompanyidlegalStatuslegalStatusSCE,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.SE")]
        genInfocompanyidlegalStatuslegalStatusSE,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.SG")]
        genInfocompanyidlegalStatuslegalStatusSG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.SJPR")]
        genInfocompanyidlegalStatuslegalStatusSJPR,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.SR")]
        genInfocompanyidlegalStatuslegalStatusSR,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.ST")]
        genInfocompanyidlegalStatuslegalStatusST,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.UG")]
        genInfocompanyidlegalStatuslegalStatusUG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.VOER")]
        genInfocompanyidlegalStatuslegalStatusVOER,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.VVAG")]
        genInfocompanyidlegalStatuslegalStatusVVAG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.ZB")]
        genInfocompanyidlegalStatuslegalStatusZB,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.ZK")]
        genInfocompanyidlegalStatuslegalStatusZK,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.soNP")]
        genInfocompanyidlegalStatuslegalStatussoNP,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.soPG")]
        genInfocompanyidlegalStatuslegalStatussoPG,
        
        /// <remarks/>
        [XmlEnum("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.company.id.legalStatus.legalStatus.soSB")]
        genInfocompanyidlegalStatuslegalStatussoSB,
    }
}
