/*
 * Three correction kinds numbered from zero, so default(CorrectionType) is Correction.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    public enum CorrectionType
    {
        [Description("Correction")]
        Correction = 0,

        [Description("Financial")]
        Financial = 1,

        [Description("String")]
        String = 2,
    }
}
