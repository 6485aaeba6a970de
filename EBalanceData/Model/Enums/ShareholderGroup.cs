namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    /// <summary>
    /// None has an empty Description and an empty Id.
    /// </summary>
    public enum ShareholderGroup
    {
        [Description(""), Id("")]
        None = 0,

        [Description("Vollhafter"), Id("de-gcd_genInfo.company.id.shareholder.group.unlimitedPartner")]
        UnlimitedPartner = 1,

        [Description("Teilhafter"), Id("de-gcd_genInfo.company.id.shareholder.group.limitedPartner")]
        LimitedPartner = 2,

        // A shareholder entry that only carries special business assets; no group id of its own.
        [Description("Sonderbetriebsvermögen")]
        BusinessAssets = 3,
    }
}
