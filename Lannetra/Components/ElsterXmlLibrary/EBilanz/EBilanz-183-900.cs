namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType40 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.head")]
        genInforeportidspecialAccountingStandardhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.EBV" +
            "")]
        genInforeportidspecialAccountingStandardEBV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.K")]
        genInforeportidspecialAccountingStandardK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.KHBV" +
            "")]
        genInforeportidspecialAccountingStandardKHBV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.LUF" +
            "")]
        genInforeportidspecialAccountingStandardLUF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.PBV" +
            "")]
        genInforeportidspecialAccountingStandardPBV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.RKV" +
            "")]
        genInforeportidspecialAccountingStandardRKV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.RVV" +
            "")]
        genInforeportidspecialAccountingStandardRVV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.RZV" +
            "")]
        genInforeportidspecialAccountingStandardRZV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.VUV" +
            "")]
        genInforeportidspecialAccountingStandardVUV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.WUV" +
            "")]
        genInforeportidspecialAccountingStandardWUV,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType41 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfInsurance.head")]
        genInforeportidkindOfInsurancehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.LKV")]
        genInforeportidkindOfInsuranceLKV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.LUV")]
        genInforeportidkindOfInsuranceLUV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.PF")]
        genInforeportidkindOfInsurancePF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.PSK")]
        genInforeportidkindOfInsurancePSK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.RV")]
        genInforeportidkindOfInsuranceRV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.SUK")]
        genInforeportidkindOfInsuranceSUK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfInsurance.SUV")]
        genInforeportidkindOfInsuranceSUV,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType42 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.incomeStatementFormat.incomeStatementFormat.head")]
        genInforeportidincomeStatementFormatincomeStatementFormathead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.incomeStatementFormat.inco" +
            "meStatementFormat.GKV")]
        genInforeportidincomeStatementFormatincomeStatementFormatGKV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.incomeStatementFormat.inco" +
            "meStatementFormat.S")]
        genInforeportidincomeStatementFormatincomeStatementFormatS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.incomeStatementFormat.inco" +
            "meStatementFormat.UKV")]
        genInforeportidincomeStatementFormatincomeStatementFormatUKV,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType43 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consolidationRange.consolidationRange.head")]
        genInforeportidconsolidationRangeconsolidationRangehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.EA")]
        genInforeportidconsolidationRangeconsolidationRangeEA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.GB")]
        genInforeportidconsolidationRangeconsolidationRangeGB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.KA")]
        genInforeportidconsolidationRangeconsolidationRangeKA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.KAI")]
        genInforeportidconsolidationRangeconsolidationRangeKAI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.KAW")]
        genInforeportidconsolidationRangeconsolidationRangeKAW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.S")]
        genInforeportidconsolidationRangeconsolidationRangeS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.TKA")]
        genInforeportidconsolidationRangeconsolidationRangeTKA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.consolidationRange.conso" +
            "lidationRange.U")]
        genInforeportidconsolidationRangeconsolidationRangeU,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType44 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.consideredInConsolidatedStatement.consolidation.head")]
        genInforeportidconsideredInConsolidatedStatementconsolidationhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.considere" +
            "dInConsolidatedStatement.consolidation.KF")]
        genInforeportidconsideredInConsolidatedStatementconsolidationKF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.considere" +
            "dInConsolidatedStatement.consolidation.KO")]
        genInforeportidconsideredInConsolidatedStatementconsolidationKO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.considere" +
            "dInConsolidatedStatement.consolidation.U")]
        genInforeportidconsideredInConsolidatedStatementconsolidationU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.considere" +
            "dInConsolidatedStatement.consolidation.UK")]
        genInforeportidconsideredInConsolidatedStatementconsolidationUK,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType45 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateText.heading.head")]
        genInforeportauditcertificateTextheadinghead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.BT")]
        genInforeportauditcertificateTextheadingBT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.BV")]
        genInforeportauditcertificateTextheadingBV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.BVA")]
        genInforeportauditcertificateTextheadingBVA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.BVKA")]
        genInforeportauditcertificateTextheadingBVKA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.VV")]
        genInforeportauditcertificateTextheadingVV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.VVA")]
        genInforeportauditcertificateTextheadingVVA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateText.h" +
            "eading.VVKA")]
        genInforeportauditcertificateTextheadingVVKA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType46 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.certificateOpinion.certificate.head")]
        genInforeportauditcertificateOpinioncertificatehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.BVE")]
        genInforeportauditcertificateOpinioncertificateBVE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.BVU")]
        genInforeportauditcertificateOpinioncertificateBVU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.BVV")]
        genInforeportauditcertificateOpinioncertificateBVV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.DU")]
        genInforeportauditcertificateOpinioncertificateDU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.NG")]
        genInforeportauditcertificateOpinioncertificateNG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.U")]
        genInforeportauditcertificateOpinioncertificateU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.certificateOpinio" +
            "n.certificate.VS")]
        genInforeportauditcertificateOpinioncertificateVS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType47 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.audit.auditor.type.auditorType.head")]
        genInforeportauditauditortypeauditorTypehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.auditor.type.audi" +
            "torType.S")]
        genInforeportauditauditortypeauditorTypeS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.auditor.type.audi" +
            "torType.StB")]
        genInforeportauditauditortypeauditorTypeStB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.auditor.type.audi" +
            "torType.StBv")]
        genInforeportauditauditortypeauditorTypeStBv,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.auditor.type.audi" +
            "torType.U")]
        genInforeportauditauditortypeauditorTypeU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.auditor.type.audi" +
            "torType.WP")]
        genInforeportauditauditortypeauditorTypeWP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.audit.auditor.type.audi" +
            "torType.vBP")]
        genInforeportauditauditortypeauditorTypevBP,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType48 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.type.head")]
        genInforeportpreparationAttestationtypehead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation" +
            ".type.EOB")]
        genInforeportpreparationAttestationtypeEOB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation" +
            ".type.EOBVE")]
        genInforeportpreparationAttestationtypeEOBVE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation" +
            ".type.EPB")]
        genInforeportpreparationAttestationtypeEPB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation" +
            ".type.EPBUBE")]
        genInforeportpreparationAttestationtypeEPBUBE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation" +
            ".type.EUB")]
        genInforeportpreparationAttestationtypeEUB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation" +
            ".type.NB")]
        genInforeportpreparationAttestationtypeNB,
    }
}
