/*
 * None plus the XBRL period kinds instant and duration, held as Descriptions.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    public enum PeriodType
    {
        None = 0,

        [Description("instant")]
        Instant = 1,

        [Description("duration")]
        Duration = 2,
    }
}
