namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Bauspar")]
        genInforeportidkindOfFinancialInstitutionBauspar,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.DtGenB")]
        genInforeportidkindOfFinancialInstitutionDtGenB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Finanzdienstl")]
        genInforeportidkindOfFinancialInstitutionFinanzdienstl,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Girozentralen")]
        genInforeportidkindOfFinancialInstitutionGirozentralen,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Kapitalanlagegesellschaften")]
        genInforeportidkindOfFinancialInstitutionKapitalanlagegesellschaften,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Kreditgenossensch")]
        genInforeportidkindOfFinancialInstitutionKreditgenossensch,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.KreditgenossenschWarengeschaeft")]
        genInforeportidkindOfFinancialInstitutionKreditgenossenschWarengeschaeft,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.PfandBG")]
        genInforeportidkindOfFinancialInstitutionPfandBG,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Pfandbriefbanken")]
        genInforeportidkindOfFinancialInstitutionPfandbriefbanken,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.PfandbriefbankenOERA")]
        genInforeportidkindOfFinancialInstitutionPfandbriefbankenOERA,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.SchiffshypB")]
        genInforeportidkindOfFinancialInstitutionSchiffshypB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Skontrofuehrer")]
        genInforeportidkindOfFinancialInstitutionSkontrofuehrer,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.Sparkassen")]
        genInforeportidkindOfFinancialInstitutionSparkassen,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.genossZentrB")]
        genInforeportidkindOfFinancialInstitutiongenossZentrB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.head")]
        genInforeportidkindOfFinancialInstitutionhead,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema=false)]
    public enum ItemsChoiceType5 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.S")]
        genInforeportpreparationAttestationattestertypeS,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.StB")]
        genInforeportpreparationAttestationattestertypeStB,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.StBv")]
        genInforeportpreparationAttestationattestertypeStBv,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.WP")]
        genInforeportpreparationAttestationattestertypeWP,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.head")]
        genInforeportpreparationAttestationattestertypehead,
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.vBP")]
        genInforeportpreparationAttestationattestertypevBP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemsChoiceType6 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.head")]
        genInforeportidreportElementreportElementshead,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.ARB")]
        genInforeportidreportElementreportElementsARB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.B")]
        genInforeportidreportElementreportElementsB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.BA")]
        genInforeportidreportElementreportElementsBA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.BAK")]
        genInforeportidreportElementreportElementsBAK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.BAL")]
        genInforeportidreportElementreportElementsBAL,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.BGWG")]
        genInforeportidreportElementreportElementsBGWG,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.BP")]
        genInforeportidreportElementreportElementsBP,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.BV")]
        genInforeportidreportElementreportElementsBV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.CFS")]
        genInforeportidreportElementreportElementsCFS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.EB")]
        genInforeportidreportElementreportElementsEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.EKE")]
        genInforeportidreportElementreportElementsEKE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.EUEB")]
        genInforeportidreportElementreportElementsEUEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.EUES")]
        genInforeportidreportElementreportElementsEUES,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.EV")]
        genInforeportidreportElementreportElementsEV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.GuV")]
        genInforeportidreportElementreportElementsGuV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.GuVMicroBilG")]
        genInforeportidreportElementreportElementsGuVMicroBilG,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.H")]
        genInforeportidreportElementreportElementsH,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.KKE")]
        genInforeportidreportElementreportElementsKKE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.KS")]
        genInforeportidreportElementreportElementsKS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.L")]
        genInforeportidreportElementreportElementsL,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.NA")]
        genInforeportidreportElementreportElementsNA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.S")]
        genInforeportidreportElementreportElementsS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.SA")]
        genInforeportidreportElementreportElementsSA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.SB")]
        genInforeportidreportElementreportElementsSB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.SEF")]
        genInforeportidreportElementreportElementsSEF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.SGE")]
        genInforeportidreportElementreportElementsSGE,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.SGEB")]
        genInforeportidreportElementreportElementsSGEB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.SGEP")]
        genInforeportidreportElementreportElementsSGEP,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.STU")]
        genInforeportidreportElementreportElementsSTU,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportElement.reportElements.ZL")]
        genInforeportidreportElementreportElementsZL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemsChoiceType7 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.head")]
        genInforeportidspecialAccountingStandardhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.EBV")]
        genInforeportidspecialAccountingStandardEBV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.K")]
        genInforeportidspecialAccountingStandardK,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.KHBV")]
        genInforeportidspecialAccountingStandardKHBV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.LUF")]
        genInforeportidspecialAccountingStandardLUF,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.PBV")]
        genInforeportidspecialAccountingStandardPBV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.RKV")]
        genInforeportidspecialAccountingStandardRKV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.RVV")]
        genInforeportidspecialAccountingStandardRVV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.RZV")]
        genInforeportidspecialAccountingStandardRZV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.VUV")]
        genInforeportidspecialAccountingStandardVUV,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.specialAccountingStandard.WUV")]
        genInforeportidspecialAccountingStandardWUV,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemsChoiceType8 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.kindOfFinancialInstitution.head")]
        genInforeportidkindOfFinancialInstitutionhead,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Bauspar")]
        genInforeportidkindOfFinancialInstitutionBauspar,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.DtGenB")]
        genInforeportidkindOfFinancialInstitutionDtGenB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Finanzdienstl")]
        genInforeportidkindOfFinancialInstitutionFinanzdienstl,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Girozentralen")]
        genInforeportidkindOfFinancialInstitutionGirozentralen,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Kapitalanlagegesellschaften")]
        genInforeportidkindOfFinancialInstitutionKapitalanlagegesellschaften,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Kreditgenossensch")]
        genInforeportidkindOfFinancialInstitutionKreditgenossensch,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.KreditgenossenschWarengeschaeft")]
        genInforeportidkindOfFinancialInstitutionKreditgenossenschWarengeschaeft,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.PfandBG")]
        genInforeportidkindOfFinancialInstitutionPfandBG,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Pfandbriefbanken")]
        genInforeportidkindOfFinancialInstitutionPfandbriefbanken,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.PfandbriefbankenOERA")]
        genInforeportidkindOfFinancialInstitutionPfandbriefbankenOERA,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.SchiffshypB")]
        genInforeportidkindOfFinancialInstitutionSchiffshypB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Skontrofuehrer")]
        genInforeportidkindOfFinancialInstitutionSkontrofuehrer,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.Sparkassen")]
        genInforeportidkindOfFinancialInstitutionSparkassen,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.kindOfFinancialInstitution.genossZentrB")]
        genInforeportidkindOfFinancialInstitutiongenossZentrB,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IncludeInSchema=false)]
    public enum ItemsChoiceType9 {
        
        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.preparationAttestation.attester.type.head")]
        genInforeportpreparationAttestationattestertypehead,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation.attester.type.S")]
        genInforeportpreparationAttestationattestertypeS,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation.attester.type.StB")]
        genInforeportpreparationAttestationattestertypeStB,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation.attester.type.StBv")]
        genInforeportpreparationAttestationattestertypeStBv,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation.attester.type.WP")]
        genInforeportpreparationAttestationattestertypeWP,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.preparationAttestation.attester.type.vBP")]
        genInforeportpreparationAttestationattestertypevBP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum KompressionSType {
        
        GZIP,
        
        none,
        
        NO_BASE64,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public enum NutzdatenHeaderCTypeVersion {
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("000010")]
        Item000010,
    }
    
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
        
        [System.Xml.Serialization.XmlEnumAttribute("370000001")]
        Item370000001,
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public enum TransferHeaderCTypeVersion {
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        [System.Xml.Serialization.XmlEnumAttribute("000008")]
        Item000008,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VerfahrenSType {
        
        DummyWorker,
        
        ElsterAnmeldung,
        
        ElsterAuswertung,
        
        ElsterBackupSystem,
        
        ElsterBereitstellung,
        
        ElsterBilanz,
        
        ElsterBRM,
        
        ElsterBrief,
        
        ElsterDVEtoLKS,
        
        ElsterDAME,
        
        ElsterDatenabholung,
        
        ElsterDatenbereitstellung,
        
        ElsterDatenversand,
        
        ElsterErklaerung,
        
        ElsterElfe,
        
        ElsterELStAM,
        
        ElsterEMail,
        
        ElsterExtern,
        
        ElsterFSE,
        
        ElsterFT,
        
        ElsterFTintern,
        
        ElsterIDRecherche,
        
        ElsterKapESt,
        
        ElsterKMV,
        
        ElsterKMVProtokoll,
        
        ElsterKMVIntern,
        
        ElsterKontoabfrage,
        
        ElsterKontoablage,
        
        ElsterKStoKS,
        
        ElsterLohn,
        
        ElsterLohn2,
        
        ElsterLKStoDVE,
        
        ElsterLKStoZF,
        
        ElsterMAG,
        
        ElsterNachricht,
        
        ElsterPdf,
        
        ElsterPortal,
        
        ElsterPortalAdapter,
        
        ElsterSignatur,
        
        ElsterSuch,
        
        ElsterSuchExtern,
        
        ElsterVaSt,
        
        ElsterVerarbeitungsMeldung,
        
        ElsterVollmachtDB,
        
        ElsterZANS,
        
        ElsterZFtoLKS,
        
        ElsterZObEL,
        
        ElsterGINSTER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VerschluesselungSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5")]
        PKCS7v15,
        
        [System.Xml.Serialization.XmlEnumAttribute("PKCS#7v1.5enveloped")]
        PKCS7v15enveloped,
        
        NO_BASE64,
        
        none,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/headerbasis02/XMLSchema")]
    public enum VorgangSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("get-Sig")]
        getSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("get-NoSig")]
        getNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth")]
        sendAuth,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Sig")]
        sendSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig")]
        sendNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("vis-NoSig")]
        visNoSig,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Offline")]
        sendAuthOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Part")]
        sendAuthPart,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Continue")]
        sendAuthContinue,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Offline")]
        sendNoSigOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Sig-Offline")]
        sendSigOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-Auth-Offline-Part")]
        sendAuthOfflinePart,
        
        [System.Xml.Serialization.XmlEnumAttribute("send-NoSig-Offline-Part")]
        sendNoSigOfflinePart,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.org/2003/linkbase")]
    public enum arcroleTypeCyclesAllowed {
        
        any,
        
        undirected,
        
        none,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-ref-2010-02-19")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xbrl.de/taxonomies/de-ref-2010-02-19", IsNullable=false)]
    public enum fiscalRequirement {
        
        Mussfeld,
        
        [System.Xml.Serialization.XmlEnumAttribute("Mussfeld, Kontennachweis erwünscht")]
        MussfeldKontennachweiserwünscht,
        
        [System.Xml.Serialization.XmlEnumAttribute("Rechnerisch notwendig, soweit vorhanden")]
        Rechnerischnotwendigsoweitvorhanden,
        
        Summenmussfeld,
    }
}
