/*
 * Three schedule variants, each with a German Description and an Id string: Gross is 1, ShortGross
 * 2 and Net 3. Long, FixAssert and StatementOfTaxAccounts are aliases of Gross, and Short and
 * StatementOfHGBReferenceAccounts are aliases of ShortGross, repeating both attributes; Net has no
 * alias. Aliases equal their target, so a switch cannot list both names.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    public enum StatementOfChangesType
    {
        None = 0,

        [Description("Anlagespiegel brutto"), Id("de-gaap-ci_table.nt.ass.gross")]
        Gross = 1,

        [Description("Anlagespiegel brutto, kurz"), Id("de-gaap-ci_table.nt.ass.gross_short")]
        ShortGross = 2,

        [Description("Anlagespiegel netto"), Id("de-gaap-ci_table.nt.ass.net")]
        Net = 3,

        // Other names the callers use for the same schedules.
        [Description("Anlagespiegel brutto"), Id("de-gaap-ci_table.nt.ass.gross")]
        Long = Gross,
        [Description("Anlagespiegel brutto"), Id("de-gaap-ci_table.nt.ass.gross")]
        FixAssert = Gross,
        [Description("Anlagespiegel brutto"), Id("de-gaap-ci_table.nt.ass.gross")]
        StatementOfTaxAccounts = Gross,
        [Description("Anlagespiegel brutto, kurz"), Id("de-gaap-ci_table.nt.ass.gross_short")]
        Short = ShortGross,
        [Description("Anlagespiegel brutto, kurz"), Id("de-gaap-ci_table.nt.ass.gross_short")]
        StatementOfHGBReferenceAccounts = ShortGross,
    }
}
