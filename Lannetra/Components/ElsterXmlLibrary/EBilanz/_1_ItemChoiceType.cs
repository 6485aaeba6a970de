namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType68 {
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SG")]
        ntsegmBusinesstypepostenartSgmSG,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGK")]
        ntsegmBusinesstypepostenartSgmSGK,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGS")]
        ntsegmBusinesstypepostenartSgmSGS,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU,
        
        [System.Xml.Serialization.XmlEnumAttribute("nt.segmBusiness.type.postenartSgm.head")]
        ntsegmBusinesstypepostenartSgmhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm.SG")]
        ntsegmBusinesstypepostenartSgmSG1,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm.SGJA")]
        ntsegmBusinesstypepostenartSgmSGJA1,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm.SGK")]
        ntsegmBusinesstypepostenartSgmSGK1,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm.SGS")]
        ntsegmBusinesstypepostenartSgmSGS1,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:nt.segmBusiness.type.postenartSgm.SGaU")]
        ntsegmBusinesstypepostenartSgmSGaU1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gaap-ci-2012-06-01", IncludeInSchema=false)]
    public enum ItemChoiceType69 {
        
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.changeValue")]
        hbsttransferkindchangeValue,
        
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.head")]
        hbsttransferkindhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.reclassification")]
        hbsttransferkindreclassification,
        
        [System.Xml.Serialization.XmlEnumAttribute("hbst.transfer.kind.reclassificationChangeValue")]
        hbsttransferkindreclassificationChangeValue,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:hbst.transfer.kind.changeValue")]
        hbsttransferkindchangeValue1,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:hbst.transfer.kind.reclassification")]
        hbsttransferkindreclassification1,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gaap-ci-2013-04-30:hbst.transfer.kind.reclassificationChangeValue")]
        hbsttransferkindreclassificationChangeValue1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType7 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.contingencies.head")]
        genInforeportidreportElementallocationcontingencieshead,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.contingencies.inNotes")]
        genInforeportidreportElementallocationcontingenciesinNotes,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.contingencies.toBalance")]
        genInforeportidreportElementallocationcontingenciestoBalance,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType8 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderBicroBilG.inNotes")]
        genInforeportidreportElementallocationfurtherNotesUnderBicroBilGinNotes,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderMicroBilG.head")]
        genInforeportidreportElementallocationfurtherNotesUnderMicroBilGhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.allocation.furtherNotesUnderMicroBilG.toBalance")]
        genInforeportidreportElementallocationfurtherNotesUnderMicroBilGtoBalance,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceType9 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.AB")]
        genInforeportidstatementTypestatementTypeAB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.AK")]
        genInforeportidstatementTypestatementTypeAK,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.E")]
        genInforeportidstatementTypestatementTypeE,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.EB")]
        genInforeportidstatementTypestatementTypeEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.FK")]
        genInforeportidstatementTypestatementTypeFK,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.LAB")]
        genInforeportidstatementTypestatementTypeLAB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.LEB")]
        genInforeportidstatementTypestatementTypeLEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.LSB")]
        genInforeportidstatementTypestatementTypeLSB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.LZB")]
        genInforeportidstatementTypestatementTypeLZB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.PL")]
        genInforeportidstatementTypestatementTypePL,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.S")]
        genInforeportidstatementTypestatementTypeS,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.ST")]
        genInforeportidstatementTypestatementTypeST,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.UB")]
        genInforeportidstatementTypestatementTypeUB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.UBandE")]
        genInforeportidstatementTypestatementTypeUBandE,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.UJ")]
        genInforeportidstatementTypestatementTypeUJ,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.UN")]
        genInforeportidstatementTypestatementTypeUN,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.ZW")]
        genInforeportidstatementTypestatementTypeZW,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.statementType.statementType.head")]
        genInforeportidstatementTypestatementTypehead,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceTypeReport2012 {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.EB")]
        genInforeportidreportTypereportTypeEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.EUE")]
        genInforeportidreportTypereportTypeEUE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.GA")]
        genInforeportidreportTypereportTypeGA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.GB")]
        genInforeportidreportTypereportTypeGB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.HF")]
        genInforeportidreportTypereportTypeHF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.JA")]
        genInforeportidreportTypereportTypeJA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.JF")]
        genInforeportidreportTypereportTypeJF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.PB")]
        genInforeportidreportTypereportTypePB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.QF")]
        genInforeportidreportTypereportTypeQF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.S")]
        genInforeportidreportTypereportTypeS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.VP")]
        genInforeportidreportTypereportTypeVP,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2012-06-01:genInfo.report.id.reportType.reportType.head")]
        genInforeportidreportTypereportTypehead,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemChoiceTypeReport2013 {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.EB")]
        genInforeportidreportTypereportTypeEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.EUE")]
        genInforeportidreportTypereportTypeEUE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.GA")]
        genInforeportidreportTypereportTypeGA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.GB")]
        genInforeportidreportTypereportTypeGB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.HF")]
        genInforeportidreportTypereportTypeHF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.JA")]
        genInforeportidreportTypereportTypeJA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.JF")]
        genInforeportidreportTypereportTypeJF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.PB")]
        genInforeportidreportTypereportTypePB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.QF")]
        genInforeportidreportTypereportTypeQF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.S")]
        genInforeportidreportTypereportTypeS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.VP")]
        genInforeportidreportTypereportTypeVP,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.head")]
        genInforeportidreportTypereportTypehead,
    }
}
