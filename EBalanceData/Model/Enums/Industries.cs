/*
 * Flags set of special accounting standards with one bit each from 1 to 64, so one value can
 * combine several; for example, PBV | KHBV is 6. Each named bit carries a Description label and an
 * Id string. None, Default and NoIndustry are all 0, so HasFlag with any of them is true for every
 * value.
 */
namespace EBalanceData.Model.Enums
{
    using System;
    using System.ComponentModel;
    using Common;

    [Flags]
    public enum Industries
    {
        None = 0,

        [Description("Kerntaxonomie"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.K")]
        Kerntaxonomie = 1 << 0,

        [Description("PBV"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.PBV")]
        PBV = 1 << 1,

        [Description("KHBV"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.KHBV")]
        KHBV = 1 << 2,

        [Description("Eigenbetriebsverordnung"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.EBV")]
        Eigenbetriebsverordnung = 1 << 3,

        [Description("JAbschlWUV"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.WUV")]
        JAbschlWUV = 1 << 4,

        [Description("JAbschlVUV"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.VUV")]
        JAbschlVUV = 1 << 5,

        [Description("Land- und Forstwirtschaft"), Id("de-gcd_genInfo.report.id.specialAccountingStandard.LUF")]
        LandUndForstwirtschaft = 1 << 6,

        // No special accounting standard chosen.
        Default = None,
        NoIndustry = None,
    }
}
