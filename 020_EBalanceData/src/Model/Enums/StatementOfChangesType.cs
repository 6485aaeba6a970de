namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    /// <summary>
    /// Each Id is the taxonomy table id for that form of fixed-asset schedule.
    /// </summary>
    public enum StatementOfChangesType
    {
        None = 0,

        [Description("Anlagespiegel brutto"), Id("de-gaap-ci_table.nt.ass.gross")]
        Gross = 1,

        [Description("Anlagespiegel brutto, kurz"), Id("de-gaap-ci_table.nt.ass.gross_short")]
        ShortGross = 2,

        [Description("Anlagespiegel netto"), Id("de-gaap-ci_table.nt.ass.net")]
        Net = 3,
    }
}
