namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.xbrl.org/2003/instance", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {

        endDate,

        forever,

        instant,

        startDate,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.xbrl.org/2003/instance", IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {

        context,

        item,

        tuple,

        unit,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.org/2003/linkbase:footnoteLink")]
        footnoteLink,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.org/2003/linkbase:schemaRef")]
        schemaRef,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType")]
        genInforeportidreportType,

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

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.EB")]
        genInforeportidreportTypereportTypeEB13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.EUE")]
        genInforeportidreportTypereportTypeEUE13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.GA")]
        genInforeportidreportTypereportTypeGA13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.GB")]
        genInforeportidreportTypereportTypeGB13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.HF")]
        genInforeportidreportTypereportTypeHF13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.JA")]
        genInforeportidreportTypereportTypeJA13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.JF")]
        genInforeportidreportTypereportTypeJF13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.PB")]
        genInforeportidreportTypereportTypePB13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.QF")]
        genInforeportidreportTypereportTypeQF13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.S")]
        genInforeportidreportTypereportTypeS13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.VP")]
        genInforeportidreportTypereportTypeVP13,

        [System.Xml.Serialization.XmlEnumAttribute("http://www.xbrl.de/taxonomies/de-gcd-2013-04-30:genInfo.report.id.reportType.reportType.head")]
        genInforeportidreportTypereportTypehead13,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.ARB")]
        genInforeportidreportElementreportElementsARB,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.B")]
        genInforeportidreportElementreportElementsB,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.BA")]
        genInforeportidreportElementreportElementsBA,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.BAK")]
        genInforeportidreportElementreportElementsBAK,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.BAL")]
        genInforeportidreportElementreportElementsBAL,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.BGWG")]
        genInforeportidreportElementreportElementsBGWG,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.BP")]
        genInforeportidreportElementreportElementsBP,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.BV")]
        genInforeportidreportElementreportElementsBV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.CFS")]
        genInforeportidreportElementreportElementsCFS,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.EB")]
        genInforeportidreportElementreportElementsEB,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.EKE")]
        genInforeportidreportElementreportElementsEKE,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.EUEB")]
        genInforeportidreportElementreportElementsEUEB,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.EUES")]
        genInforeportidreportElementreportElementsEUES,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.EV")]
        genInforeportidreportElementreportElementsEV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.GuV")]
        genInforeportidreportElementreportElementsGuV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.GuVMicroBilG")]
        genInforeportidreportElementreportElementsGuVMicroBilG,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.H")]
        genInforeportidreportElementreportElementsH,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.KKE")]
        genInforeportidreportElementreportElementsKKE,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.KS")]
        genInforeportidreportElementreportElementsKS,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.L")]
        genInforeportidreportElementreportElementsL,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.NA")]
        genInforeportidreportElementreportElementsNA,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.S")]
        genInforeportidreportElementreportElementsS,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.SA")]
        genInforeportidreportElementreportElementsSA,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.SB")]
        genInforeportidreportElementreportElementsSB,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.SEF")]
        genInforeportidreportElementreportElementsSEF,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.SGE")]
        genInforeportidreportElementreportElementsSGE,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.SGEB")]
        genInforeportidreportElementreportElementsSGEB,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.SGEP")]
        genInforeportidreportElementreportElementsSGEP,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.STU")]
        genInforeportidreportElementreportElementsSTU,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.ZL")]
        genInforeportidreportElementreportElementsZL,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.reportElement.reportElements.head")]
        genInforeportidreportElementreportElementshead,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IncludeInSchema = false)]
    public enum ItemsChoiceType3
    {

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.EBV")]
        genInforeportidspecialAccountingStandardEBV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.K")]
        genInforeportidspecialAccountingStandardK,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.KHBV")]
        genInforeportidspecialAccountingStandardKHBV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.LUF")]
        genInforeportidspecialAccountingStandardLUF,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.PBV")]
        genInforeportidspecialAccountingStandardPBV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.RKV")]
        genInforeportidspecialAccountingStandardRKV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.RVV")]
        genInforeportidspecialAccountingStandardRVV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.RZV")]
        genInforeportidspecialAccountingStandardRZV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.VUV")]
        genInforeportidspecialAccountingStandardVUV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.WUV")]
        genInforeportidspecialAccountingStandardWUV,

        [System.Xml.Serialization.XmlEnumAttribute("genInfo.report.id.specialAccountingStandard.head")]
        genInforeportidspecialAccountingStandardhead,
    }
}
