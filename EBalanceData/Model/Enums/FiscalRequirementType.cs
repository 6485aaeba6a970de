/*
 * Requirement levels: None at 0 and five labeled members with German Descriptions.
 * CalculationElement shares Summenmussfeld's value 5 and label, so the two names denote the same
 * value.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    public enum FiscalRequirementType
    {
        None = 0,

        [Description("Mussfeld")]
        Mussfeld = 1,

        [Description("MussfeldHL")]
        MussfeldHL = 2,

        [Description("Mussfeld, Kontennachweis erwünscht")]
        MussfeldKe = 3,

        [Description("Rechnerisch notwendig, soweit vorhanden")]
        RechnerischNotWendig = 4,

        [Description("Summenmussfeld")]
        Summenmussfeld = 5,

        [Description("Summenmussfeld")]
        CalculationElement = Summenmussfeld,
    }
}
