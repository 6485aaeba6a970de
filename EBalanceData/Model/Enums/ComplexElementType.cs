/*
 * None plus three kinds whose lowercase Descriptions are sequence, choice and multiple_choice.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    public enum ComplexElementType
    {
        None = 0,

        [Description("sequence")]
        Sequence = 1,

        [Description("choice")]
        Choice = 2,

        [Description("multiple_choice")]
        MultipleChoice = 3,
    }
}
